/// <summary>
/// 메모리에 평문으로 남지 않는 int. 값은 인스턴스마다 다른 키로 XOR 해서 보관하고,
/// 읽을 때 검사값이 맞지 않으면(메모리 변조) Secure.ProblemDetected 를 부른다.
/// default(SecureInt) 는 0 으로 읽힌다.
/// </summary>
public struct SecureInt
{
	static private System.Random s_random = new System.Random();

	private int m_key;
	private int m_value;
	private int m_check;

	public SecureInt(int value)
	{
		m_key = 0;
		lock (s_random)
		{
			while (m_key == 0)
				m_key = s_random.Next(int.MinValue, int.MaxValue);
		}

		m_value = value ^ m_key;
		m_check = MakeCheck(value, m_key);
	}

	private int GetValue()
	{
		int value = m_value ^ m_key;

		if (m_check != MakeCheck(value, m_key))
			Secure.ProblemDetected("SecureInt value was changed in memory");

		return value;
	}

	static private int MakeCheck(int value, int key)
	{
		// 키가 0 이고 값이 0 이면 0 (default 구조체도 올바른 값)
		return (int)((uint)value * 0x9E3779B1u) ^ ((key << 16) | (int)((uint)key >> 16));
	}

	public static implicit operator SecureInt(int value)
	{
		return new SecureInt(value);
	}

	public static implicit operator int(SecureInt secureInt)
	{
		return secureInt.GetValue();
	}

	public override string ToString()
	{
		return GetValue().ToString();
	}
}

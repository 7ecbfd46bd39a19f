// 서버 응답 결과 코드 (철자 그대로: 서버와 맞춘 이름)
public enum ResultType
{
    NONE = 0,
    REUSLT_SUCCESS = 1,
}

/*
 * Static relay that passes indicator show/hide requests on to a registered Manager_NGUI instance.
 */
using UnityEngine;

public class Manager_EventController
{
	public Manager_EventController(){}
	
	private static Manager_NGUI		m_ManagerNguiInstance		= null;

	public static void SetManagerNguiInstance( Manager_NGUI _instance )
	{
		m_ManagerNguiInstance	= _instance;
	}

	//>> [NGUI Event Methods]-------------------------------------
	public static void ActiveIndicator( bool _isActive )
	{
		// Calls made before SetManagerNguiInstance, or after it was given null, do nothing.
		if(m_ManagerNguiInstance == null)	return;
		
		m_ManagerNguiInstance.ActiveIndicatorPanel(_isActive);

	}
}

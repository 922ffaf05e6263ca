/*
 * Three modes, Common, Unregistred and Registred, numbered 0 to 2.
 */
namespace GarveVel
{
	public enum FOMode
	{
		Common = 0,
		Unregistred = 1,
		Registred = 2
	}
}

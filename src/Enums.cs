/// <summary>
/// Unity serializes enums as integers, so renumbering these values changes stored selections.
/// </summary>
public enum AnimationType
{
	Humanoid = 0,
	Generic = 1
}

public enum HitboxFrom
{
	LeftArm = 0,
	RightArm = 1,
	BothArms = 2,
	LeftLeg = 3,
	RightLeg = 4,
	BothLegs = 5
}

public enum InputName
{
	A = 0,
	B = 1,
	X = 2,
	Y = 3,
	RB = 4,
	LB = 5,
	RT = 6,
	LT = 7,
	LeftStickClick = 8,
	RightStickClick = 9,
	Start = 10,
	Back = 11
}

public enum OSNotificationPermission
{
	NotDetermined = 0,
	Authorized = 1,
	Denied = 2
}

public enum TPCameraMode
{
	FreeDirectional = 0,
	FixedAngle = 1,
	FixedPoint = 2
}

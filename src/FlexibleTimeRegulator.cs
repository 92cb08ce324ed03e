/// <summary>
/// Three empty regulator classes, declaring no fields, properties or methods.
/// </summary>
public class FlexibleTimeRegulator
{
}

public class FlexibleRealTimeRegulator
{
}

public class FlexibleTimeRegulatorFirstTime
{
}

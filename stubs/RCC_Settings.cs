// Stand-in for the car-physics kit's settings asset (RCC_Settings): its one shared instance and the
// two steering choices that the menu sets. Setting one prints it, as there is no car here to steer.
using System;

public class RCC_Settings {

	public static readonly RCC_Settings instance = new RCC_Settings ();

	private bool steeringWheel, accelerometer;

	public bool useSteeringWheelForSteering {
		get { return steeringWheel; }
		set {
			steeringWheel = value;
			Console.WriteLine ("RCC_Settings.useSteeringWheelForSteering " + value);
		}
	}

	public bool useAccelerometerForSteering {
		get { return accelerometer; }
		set {
			accelerometer = value;
			Console.WriteLine ("RCC_Settings.useAccelerometerForSteering " + value);
		}
	}
}

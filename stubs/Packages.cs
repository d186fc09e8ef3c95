// Stand-ins for the packages the game's scripts call, own code written from those calls:
// Realistic Car Controller (RCC, RCC_Settings, RCC_CarControllerV3, RCC_Camera), Time of Day
// (TOD_Sky, TOD_Weather, TOD_WeatherType, TOD_CloudType), the Appodeal ad service (shows no ad,
// prints that one was asked for) and Standard Assets' CrossPlatformInputManager.
using System.Collections.Generic;
using UnityEngine;

public class RCC_Settings
{
    public enum MobileController { TouchScreen, Gyro, SteeringWheel }
    public static readonly RCC_Settings Instance = new RCC_Settings();
    public MobileController mobileController;
}

public static class RCC
{
    public static void SetMobileController(RCC_Settings.MobileController mobileController)
    {
        RCC_Settings.Instance.mobileController = mobileController;
    }
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum WheelType { FWD, RWD, AWD }
    public WheelType _wheelTypeChoise = WheelType.RWD;

    // km/h from the Rigidbody's velocity.
    public float speed
    {
        get
        {
            Rigidbody body = GetComponent<Rigidbody>();
            return body == null ? 0f : body.velocity.magnitude * 3.6f;
        }
    }
}

// Keeps its object on the player's car, as the package's camera follows it.
public class RCC_Camera : MonoBehaviour
{
    public RCC_CarControllerV3 playerCar;

    void LateUpdate()
    {
        if (playerCar == null) playerCar = FindObjectOfType<RCC_CarControllerV3>();
        if (playerCar == null) return;
        transform.position = playerCar.transform.position;
        transform.rotation = playerCar.transform.rotation;
    }
}

public enum TOD_WeatherType { Clear, Storm, Dust, Fog }
public enum TOD_CloudType { None, Few, Scattered, Broken, Overcast }

public class TOD_CycleParameters
{
    public float Hour = 12f;
    public override string ToString() { return "Hour " + Hour.ToString(System.Globalization.CultureInfo.InvariantCulture); }
}

public class TOD_AtmosphereParameters
{
    public float Fogginess;
    public override string ToString() { return "Fogginess " + Fogginess.ToString(System.Globalization.CultureInfo.InvariantCulture); }
}

public class TOD_Sky : MonoBehaviour
{
    public TOD_CycleParameters Cycle = new TOD_CycleParameters();
    public TOD_AtmosphereParameters Atmosphere = new TOD_AtmosphereParameters();
}

public class TOD_Weather : MonoBehaviour
{
    public TOD_WeatherType Weather;
    public TOD_CloudType Clouds;
}

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public static bool show(int adTypes)
        {
            Debug.Log("Appodeal.show(" + adTypes + ") asked: no ad is shown here");
            return false;
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static void SetAxis(string name, float value) { axes[name] = value; }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
    }
}

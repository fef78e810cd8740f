/*
 * Device permission kinds. Members take implicit values from 0 in declaration order, so inserting
 * or reordering members changes the numbers of those after.
 */
namespace Rentarel.RgDigital.Mobile.Enums
{
    public enum PermissionEnum
    {
        StorageWrite,
        StorageRead,
        Speech,
        Sms,
        Sensors,
        Reminders,
        Photos,
        Phone,
        NetworkState,
        Microphone,
        Media,
        Maps,
        LocationAlways,
        LocationWhenInUse,
        LaunchApp,
        Flashlight,
        ContactsWrite,
        ContactsRead,
        Camera,
        CalendarWrite,
        CalendarRead,
        Battery,
        Vibrate
    }
}

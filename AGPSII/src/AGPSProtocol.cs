/*
 * Two integer-backed enums used across the program: log file categories, and connection outcome
 * codes where CS_OK is 0 and every other value names a distinct failure stage, so callers can
 * compare or store them as plain ints.
 */
namespace AGPSII
{
	public enum LogFileType : int
	{
		LOG_TYPE_UNKNOWN =  0,
		LOG_TYPE_PERMANENT = 1,
		LOG_TYPE_HOURLY = 2,
		LOG_TYPE_DAILY = 3,
		LOG_TYPE_WEEKLY = 4,
		LOG_TYPE_MONTHLY = 5,
		LOG_TYPE_YEARLY = 6,
		LOG_TYPE_SENSOR = 7,
	}

    public enum ConnectStatus : int
    {
        CS_OK                     = 0,
        CS_UNKNOWN                = 1,
        CS_ERROR_UNKNOWN          = 2,
        CS_ERROR_AGPS             = 3,
        CS_MAIN_NO_RESPONSE       = 4,
        CS_MAIN_NO_PROMPT         = 5,
        CS_BOOTLOADER_BAD_HEADER  = 6,
        CS_BOOTLOADER_NO_RESPONSE = 7,
        CS_BOOTLOADER_NO_PROMPT   = 8,
        CS_BOOTLOADER_PASSWORD_FAIL = 9,
        CS_FTDI_SERIAL_FAILURE    = 10,
    }
}

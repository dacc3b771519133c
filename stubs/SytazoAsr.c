/* A plain stand-in for the native SytazoAsr engine and its devices: it recognizes nothing. */
#include <stdio.h>
#include <string.h>

static char devices[64][4096];
static int count;
static FILE *recording;
static void (*callback)(const char *);

int InitDecoder(const char *configPath)
{
    FILE *config = fopen(configPath, "r");
    if (!config)
        return -1;
    for (count = 0; count < 64 && fgets(devices[count], 4096, config); count++)
        devices[count][strcspn(devices[count], "\r\n")] = 0;
    fclose(config);
    return 0;
}

int GetAudioDeivceCount(void)
{
    return count;
}

char *GetAudioDeviceName(int index)
{
    return strdup(devices[index]);
}

int GetDefaultDeviceIndex(void)
{
    return count ? 0 : -1;
}

void SetResultCallback(void (*result)(const char *))
{
    callback = result;
}

int StartRecord(int index, int channels, int isDefaultDevice)
{
    if (isDefaultDevice)
        index = GetDefaultDeviceIndex();
    if (recording || index < 0 || index >= count)
        return -1;
    recording = fopen(devices[index], "r");
    return recording ? 0 : -1;
}

void StopRecord(void)
{
    char line[4096];
    if (!recording)
        return;
    while (fgets(line, sizeof line, recording))
    {
        line[strcspn(line, "\r\n")] = 0;
        if (callback)
            callback(line);
    }
    fclose(recording);
    recording = NULL;
}

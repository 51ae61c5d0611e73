// Stand-in for the maker's recorder settings and audio devices (Zenvitor.Utils.Record: RecordEnv, RecVideo, RecAudio, AudioDevice): lists of what the ffmpeg stand-in encodes, and silent audio devices.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Zenvitor.Utils.Record
{
    /// <summary>The spellings of the two code versions name the same inputs.</summary>
    public enum enumAudioInput
    {
        AUDIO_INPUT_NONE, AUDIO_INPUT_SYSSOUND, AUDIO_INPUT_MICROPHONE, AUDIO_INPUT_SYSSOUND_MICROPHONE,
        None = AUDIO_INPUT_NONE, NoAudio = AUDIO_INPUT_NONE,
        Speaker = AUDIO_INPUT_SYSSOUND, SpeakerOut = AUDIO_INPUT_SYSSOUND,
        Microphone = AUDIO_INPUT_MICROPHONE, MicroPhone = AUDIO_INPUT_MICROPHONE,
        SpeakerOut_Microphone = AUDIO_INPUT_SYSSOUND_MICROPHONE,
    }

    public enum enumAudioDeviceType { Playback, Recording, Speaker = Playback, speaker = Playback, Microphone = Recording, mic = Recording }

    /// <summary>A sound device these machines lack: a silent source, so its live level is 0.</summary>
    public class AudioDevice
    {
        internal int Volume = 100;
        internal bool Mute;

        public AudioDevice(enumAudioDeviceType type, string name)
        {
            Type = type;
            Name = name;
        }

        public enumAudioDeviceType Type { get; private set; }
        public string Name { get; private set; }

        /// <summary>Live level, 0..32767.</summary>
        public int GetVolume()
        {
            return 0;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class RecAudio
    {
        public static readonly AudioDevice DefaultPlaybackDevice = new AudioDevice(enumAudioDeviceType.Playback, "Silent system sound");
        public static readonly AudioDevice DefaultRecordingDevice = new AudioDevice(enumAudioDeviceType.Recording, "Silent microphone");

        /// <summary>n levels (0..32767) of the sound being recorded.</summary>
        public static int[] GetWaveData(int n)
        {
            return new int[n];
        }

        public static int VolumeGet(enumAudioDeviceType type, AudioDevice device = null)
        {
            return (device ?? Default(type)).Volume;
        }

        public static void VolumeSet(enumAudioDeviceType type, int volume, AudioDevice device = null)
        {
            (device ?? Default(type)).Volume = Math.Max(0, Math.Min(100, volume));
        }

        public static bool MuteGet(enumAudioDeviceType type, AudioDevice device = null)
        {
            return (device ?? Default(type)).Mute;
        }

        public static void MuteSet(enumAudioDeviceType type, bool mute, AudioDevice device = null)
        {
            (device ?? Default(type)).Mute = mute;
        }

        /// <summary>A silent device's level needs no monitor: GetVolume answers at once.</summary>
        public static void StartMonitorDeviceVolume(AudioDevice device)
        {
        }

        public static void StopMonitorDeviceVolume(AudioDevice device, bool reset)
        {
        }

        private static AudioDevice Default(enumAudioDeviceType type)
        {
            return type == enumAudioDeviceType.Playback ? DefaultPlaybackDevice : DefaultRecordingDevice;
        }
    }

    public static class RecVideo
    {
        public static readonly Rec.Option DefaultOptions = new Rec.Option { FrameRate = 15, Bitrate = 8000, VideoCodec = "" };

        /// <summary>Codec names to ffmpeg encoders.</summary>
        internal static readonly Dictionary<string, string> Encoders = new Dictionary<string, string>
        {
            { "h264", "libx264" }, { "mpeg4", "mpeg4" }, { "xvid", "libxvid" }, { "mjpeg", "mjpeg" },
            { "flv", "flv" }, { "wmv2", "wmv2" }, { "vp8", "libvpx" }, { "gif", "gif" },
        };

        private static readonly Dictionary<string, string[]> codecs = new Dictionary<string, string[]>
        {
            { "mp4", new[] { "h264", "mpeg4" } }, { "avi", new[] { "xvid", "mjpeg", "h264" } }, { "flv", new[] { "flv", "h264" } },
            { "wmv", new[] { "wmv2" } }, { "mkv", new[] { "h264", "vp8", "mpeg4" } }, { "mov", new[] { "h264", "mpeg4" } }, { "gif", new[] { "gif" } },
        };

        /// <summary>The codecs that suit a file format ("mp4"); the first is the default.</summary>
        public static string[] GetVideoCodecs(string format)
        {
            string[] list;
            return codecs.TryGetValue(format.ToLowerInvariant(), out list) ? list : new string[0];
        }
    }

    public static class RecordEnv
    {
        /// <summary>File formats to ffmpeg audio encoders; a video format without one is recorded without sound.</summary>
        internal static readonly Dictionary<string, string> AudioEncoders = new Dictionary<string, string>
        {
            { "mp4", "aac" }, { "mov", "aac" }, { "mkv", "aac" }, { "avi", "libmp3lame" }, { "flv", "libmp3lame" }, { "wmv", "wmav2" },
            { "mp3", "libmp3lame" }, { "wav", "pcm_s16le" }, { "aac", "aac" }, { "wma", "wmav2" }, { "flac", "flac" }, { "ogg", "libvorbis" },
        };

        private static AudioDevice systemSoundDevice, microphoneDevice;

        public static readonly string[] VideoFileFormats = { "MP4", "AVI", "FLV", "WMV", "MKV", "MOV", "GIF" };
        public static readonly string[] AudioFormats = { "MP3", "WAV", "AAC", "WMA", "FLAC", "OGG" };
        public static readonly string[] AudioFileFormats = AudioFormats;
        public static readonly string[] AudioInputs = Enum.GetValues(typeof(enumAudioInput)).Cast<enumAudioInput>().Distinct().Select(i => i.ToString()).ToArray();
        public static readonly int[] Bitrates = { 512, 1000, 2000, 4000, 8000, 12000, 16000, 20000 };
        public static readonly float[] FrameRates = { 5, 10, 15, 20, 25, 30 };
        public static readonly string[] PresetRegions = { "320x240", "640x480", "800x600", "1024x768", "1280x720", "1920x1080" };
        public static readonly WebCamDevice[] WebCamDevices = { new WebCamDevice(0, "Test pattern camera", new Size(640, 480), new Size(1280, 720), new Size(320, 240)) };
        public static readonly AudioDevice[] AudioDevices = { RecAudio.DefaultPlaybackDevice, RecAudio.DefaultRecordingDevice };

        public static enumAudioInput UsingAudioInput { get; set; }
        public static string UsingAudioFormat { get; set; } = "MP3";
        public static bool HasPlaybackDevice { get { return true; } }
        public static bool HasRecordingDevice { get { return true; } }
        /// <summary>No hardware encoder here.</summary>
        public static bool SupportHardCoding { get { return false; } }
        public static string DefaultTempDir { get { return Path.Combine(Path.GetTempPath(), "Zenvitor", "RecTemp"); } }

        public static AudioDevice UsingSystemSoundDevice
        {
            get { return systemSoundDevice ?? RecAudio.DefaultPlaybackDevice; }
            set { systemSoundDevice = value; }
        }

        public static AudioDevice UsingMicrophoneDevice
        {
            get { return microphoneDevice ?? RecAudio.DefaultRecordingDevice; }
            set { microphoneDevice = value; }
        }

        public static bool IsUsingCustomSystemSoundDevice { get { return systemSoundDevice != null; } }
        public static bool IsUsingCustomMicrophoneDevice { get { return microphoneDevice != null; } }

        /// <summary>"WxH" gives that size; anything else Size.Empty.</summary>
        public static Size GetPresetRegionSize(string preset)
        {
            string[] parts = (preset ?? "").Split('x');
            int w, h;
            return parts.Length == 2 && int.TryParse(parts[0], out w) && int.TryParse(parts[1], out h) ? new Size(w, h) : Size.Empty;
        }

        public static void InitRecorder()
        {
            Directory.CreateDirectory(DefaultTempDir);
        }

        /// <summary>Ends a running recording without keeping it, and the webcam previews.</summary>
        public static void UninitRecorder()
        {
            Rec.Cancel();
            foreach (var webcam in WebCamDevices)
            {
                webcam.PreviewStop();
            }
        }
    }
}

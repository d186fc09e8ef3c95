// Stand-in for UnityEngine's audio: sources play clips for the clip's length in unscaled time,
// AudioListener.pause holds them, and GetSpectrumData gives the windowed magnitude spectrum of the
// clip's sound at the play position, taken at the mixer's output rate (so bin k is k × 24000 /
// samples.Length Hz, whatever the clip's own rate). Own code written from the game's calls, not Unity's.
using System;

namespace UnityEngine
{
    public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

    public class AudioClip : Object
    {
        float[] data = new float[0];
        public int frequency { get; private set; }
        public int channels { get; private set; }
        public int samples { get { return data.Length / Math.Max(1, channels); } }
        public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, frequency = frequency, channels = channels, data = new float[lengthSamples * channels] };
        }

        public bool SetData(float[] values, int offsetSamples)
        {
            Array.Copy(values, 0, data, offsetSamples * channels, Math.Min(values.Length, data.Length - offsetSamples * channels));
            // Gives true whatever happens, while Unity returns false when the data can't be set.
            return true;
        }

        internal float Sample(int index) { return index >= 0 && index < samples ? data[index * channels] : 0f; }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        AudioClip current;
        bool playing, paused;
        public float volume = 1f;
        public bool mute;
        public bool loop;
        public bool playOnAwake;
        public float time;

        internal override void Wake()
        {
            bool first = !awoken;
            base.Wake();
            if (first && playOnAwake && enabled) Play();
        }

        public AudioClip clip
        {
            get { return current; }
            set
            {
                current = value;
                time = 0f;
                playing = paused = false;
            }
        }

        public bool isPlaying { get { return playing && !paused && current != null && (loop || time < current.length); } }

        public void Play()
        {
            if (!paused) time = 0f;
            playing = true;
            paused = false;
        }
        public void Pause() { if (playing) paused = true; }
        public void Stop()
        {
            playing = paused = false;
            time = 0f;
        }

        internal void Advance(float dt)
        {
            if (!playing || paused || AudioListener.pause || current == null) return;
            time += dt;
            if (loop && current.length > 0f) time %= current.length;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            AudioSource source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Destroy(go, clip == null ? 0f : clip.length * Mathf.Max(0.01f, Time.timeScale));
        }

        const int outputRate = 48000;

        // samples.Length bins of the magnitude spectrum of 2 × samples.Length output samples from the
        // play position on, windowed; all zero while nothing plays.
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            Array.Clear(samples, 0, samples.Length);
            if (!isPlaying) return;
            // The channel argument is ignored: Sample reads only the clip's first channel, while
            // Unity returns the spectrum of the channel asked for. The length of samples isn't
            // checked either, where Unity wants a power of two from 64 to 8192.
            int n = samples.Length * 2;
            // The windowed samples in bit-reversed order, then an in-place radix-2 FFT (n is a power of two).
            var re = new double[n];
            var im = new double[n];
            for (int i = 0, r = 0; i < n; i++)
            {
                double x = 2 * Math.PI * i / (n - 1);
                // Triangle falls through to 1.0, so it gives the same result as Rectangular, while
                // Unity applies a triangular window.
                double w = window == FFTWindow.Hamming ? 0.54 - 0.46 * Math.Cos(x)
                    : window == FFTWindow.Hanning ? 0.5 - 0.5 * Math.Cos(x)
                    : window == FFTWindow.Blackman ? 0.42 - 0.5 * Math.Cos(x) + 0.08 * Math.Cos(2 * x)
                    : window == FFTWindow.BlackmanHarris ? 0.35875 - 0.48829 * Math.Cos(x) + 0.14128 * Math.Cos(2 * x) - 0.01168 * Math.Cos(3 * x)
                    : 1.0;
                re[r] = current.Sample((int)((time + (double)i / outputRate) * current.frequency)) * w;
                int bit = n >> 1;
                for (; (r & bit) != 0; bit >>= 1) r ^= bit;
                r |= bit;
            }
            for (int len = 2; len <= n; len <<= 1)
                for (int k = 0; k < len / 2; k++)
                {
                    double wr = Math.Cos(2 * Math.PI * k / len), wi = -Math.Sin(2 * Math.PI * k / len);
                    for (int i = k; i < n; i += len)
                    {
                        int m = i + len / 2;
                        double xr = re[m] * wr - im[m] * wi, xi = re[m] * wi + im[m] * wr;
                        re[m] = re[i] - xr;
                        im[m] = im[i] - xi;
                        re[i] += xr;
                        im[i] += xi;
                    }
                }
            for (int k = 0; k < samples.Length; k++)
                samples[k] = (float)(Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / samples.Length) * volume;
        }
    }
}

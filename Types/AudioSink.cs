/*
 * Consumes float sample buffers for speech, discriminator, FFT, eye and constellation views, with
 * Start taking a rate, and Stop.
 */
namespace Types
{
	public interface AudioSink
	{
		void Speech(float[] samples);
		void Discriminator(float[] samples);
		void Start(int rate);
		void FFT(float[] samples);
		void Eye(float[] samples, uint wide);
		void Constellation(float[] samples);
		void Stop();
	}
}

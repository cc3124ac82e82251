/*
 * Declares the handler signature for encoding progress events that carry an EncodingProgressArgs.
 */
namespace FFMpegWrapper
{
    delegate void EncodingProgressHandler(object sender, EncodingProgressArgs e);
}

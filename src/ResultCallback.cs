/*
 * Declares the delegate shape for a handler that takes one string result.
 */
namespace Sytazo.Asr
{
    public delegate void ResultCallback(string result);
}

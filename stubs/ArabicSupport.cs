// Stand-in for the ArabicSupport plug-in, outside code that can't be had: TextFarsi names its
// namespace and calls nothing in it.
namespace ArabicSupport
{
}

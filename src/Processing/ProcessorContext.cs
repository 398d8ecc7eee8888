using Mars.inPhoto.Core.Overlay;
using Mars.inPhoto.Core.Processors;

namespace Mars.inPhoto.Core.Processing
{
}

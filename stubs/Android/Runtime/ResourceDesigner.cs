// Stand-in for the _Microsoft.Android.Resource.Designer assembly that the .NET for Android build
// generates for a library project: the base of a library's Resource class. A library with no
// resources of its own (005) gets it empty.
namespace _Microsoft.Android.Resource.Designer
{
	public partial class Resource
	{
	}
}

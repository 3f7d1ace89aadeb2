/*
 * One callback that passes on an activity result's request and result codes.
 */
namespace SDK.Common
{
    interface ILBListener
    {
        void OnActivityResult(int requestCode, int resultCode);
    }
}

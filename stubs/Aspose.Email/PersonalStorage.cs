// Stand-in for the paid Aspose.Email library, which needs a licence key and is not used here.
// It holds only the two types that Program.cs names; nothing calls a member of either.
namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage
    {
    }

    public class FolderInfo
    {
    }
}

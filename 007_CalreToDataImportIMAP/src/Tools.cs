/*
 * Moves one IMAP message, addressed by its UID, to a folder, but reserved pseudo-folder names from
 * the data source's special set turn the move into a delete call instead.
 */
namespace CalreTo.Data.Import.IMAP
{
  using System;
  using CalreTo.Shared;
  using CalreTo.Shared.Extensions;
  using GemBox.Email.Imap;



  internal static class Tools
  {

    #region ImapClient_MoveMessage_Ex(...)
    internal static void ImapClient_MoveMessage_Ex
    (
      ImapClient imapClient,
      string uid,
      string destinationFolder
    )
    {
      Shared_Tools.Assert(imapClient != null, "Tools.ImapClient_MoveMessage_Ex(...): Parameter: \"imapClient\" darf nicht NULL sein.");
      Shared_Tools.Assert(uid != null, "Tools.ImapClient_MoveMessage_Ex(...): Parameter: \"uid\" darf nicht NULL sein.");
      Shared_Tools.Assert(destinationFolder != null, "Tools.ImapClient_MoveMessage_Ex(...): Parameter: \"destinationFolder\" darf nicht NULL sein.");

      // Names outside the reserved set go straight to the server as real folders, so a real folder
      // sharing a reserved name can't be reached here.
      if (!DataSource.special_destination_folders.Contains(destinationFolder))
      {
        imapClient.MoveMessage(uid, destinationFolder);
        return;
      }

      switch (destinationFolder)
      {
        case "<DELETE MESSAGES>":
          imapClient.DeleteMessage(uid, false);
          break;
        case "<EXPUNGE MESSAGES>":
          imapClient.DeleteMessage(uid, true);
          break;
        // Reached when the reserved set holds a name with no case here, so each new reserved name
        // needs its own case.
        default:
          throw new Exception(
            $"{nameof(Tools)}.{nameof(ImapClient_MoveMessage_Ex)}(...): " +
            $"Unbekannter Ziel-Ordner: \"{destinationFolder}\"."
          );
      }
    }
    #endregion ImapClient_MoveMessage_Ex(...)
  }
}

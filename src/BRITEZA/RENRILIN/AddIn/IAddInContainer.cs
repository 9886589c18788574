/*
 * Contract a host exposes to add-ins. It raises events when the application exits and when the
 * document changes, with a string payload on the latter. Its members create, load, save and close
 * documents, add parts, rebuild linkage handlers, refresh and report keys. It also exposes a
 * readable and writable status.
 */
using System;

namespace BRITEZA.RENRILIN.AddIn {
    public interface IAddInContainer {
        event EventHandler AppExit;
        event EventHandler<DataEventArgs<string>> DocumentChanged;
        string ActiveAddPartName { get; }
        string ActiveDocumentName { get; }
        void GoBack();
        void NewDocument();
        void SaveDocument();
        string LoadDocument();
        string LoadDocument(string functionId);
        void CloseDocument();
        void AddNewPart();
        void BuildLinkageHandler();
        void SetValue(object value);
        void Refresh();
        object PK { get; }
        object UsableKey { get; }
        AddInStatus Status { get; set; }
        void AnswerKey(int keyValue);
    }
}

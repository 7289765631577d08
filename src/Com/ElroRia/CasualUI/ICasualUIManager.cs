/*
 * Describes a window manager keyed by string names. Descriptors, dialogs and layers are registered
 * by name, windows are built from a descriptor name or an OpenDialogVO, and open windows are
 * looked up or destroyed by name. Listeners can subscribe to window creation and destruction. The
 * counts and WindowOnTop report the state of visible and input-blocking windows.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Com.ElroRia.CasualUI
{
    public interface ICasualUIManager
    {
        bool HasDefaultWindowTemplate { get; }
        int InputBlockingWindowsCount { get; }
        int VisibleWindowsCount { get; }
        GameObject WindowOnTop { get; }

        void Init();
        void AddDescriptor(WindowDesc descriptor);
        WindowDesc AddDialog(string dialogName, string dialogPrefabPath);
        GameObject CreateWindowFromDescriptor(string descriptorName, bool attachToCanvas = true);
        /// <summary>
        /// Returns a bool so callers can tell whether a window of that name was destroyed.
        /// </summary>
        bool DestroyWindow(string windowName);
        void AddLayer(string layerName, bool exclusive, bool allowAnonymous, float zOffset = 0F);
        void AddOnWindowCreatedListener(UnityAction<IWindow, IWindowContainer, WindowDesc, OpenDialogVO> listener);
        void AddOnWindowDestroyedListener(UnityAction<string, IUIPropertiesVO> listener);
        GameObject CreateActionFromDescriptor(string descriptorName);
        bool ExistOpenWindow(string windowName);
        WindowDesc GetDescriptor(string descriptorName);
        ILayer GetLayer(string layerName);
        OpenDialogVO GetOpenDialogVo(string dialogName);
        IUIPropertiesVO GetProperties(string propertiesName);
        GameObject GetOpenWindow(string windowName);
        GameObject InstantiateDefaultWindowTemplate();
        GameObject InstantiateWindowTemplate(string templateName);
        void RemoveOnWindowCreatedListener(UnityAction<IWindow, IWindowContainer, WindowDesc, OpenDialogVO> listener);
        void RemoveOnWindowDestroyedListener(UnityAction<string, IUIPropertiesVO> listener);
        /// <summary>
        /// Overload of CreateWindowFromDescriptor that takes an OpenDialogVO instead of a
        /// descriptor name; attachToCanvas again defaults to true.
        /// </summary>
        GameObject CreateWindowFromDescriptor(OpenDialogVO dialogVo, bool attachToCanvas = true);
        /// <summary>
        /// Generic overload of GetProperties for callers that want the result as a specific type.
        /// </summary>
        T GetProperties<T>(string propertiesName);
    }
}

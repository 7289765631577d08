/*
 * Deletes the <type name>.bin file for the given proto instance in Application.persistentDataPath.
 * File.Delete does nothing when the file is absent, and any other exception is caught and ignored.
 */
using System;
using System.IO;
using com.elroria.cyleNor;
using strange.extensions.command.impl;
using UnityEngine;

namespace SilentOrbit.ProtocolBuffers.localStorage.controller
{
  public class LocalProtoDeleteCommand : Command
  {
    #region Properties

    [Inject] public LocalProtoRequestVO LocalProtoRequestVO { get; set; }

    #endregion

    public override void Execute()
    {
      String filename = Path.Combine(Application.persistentDataPath,
        Path.GetFileName(LocalProtoRequestVO.ProtoInstance.GetType().Name + ".bin"));

      try
      {
        File.Delete(filename);
      }
      catch (Exception)
      {
      }
    }
  }
}

/*
 * Handles LocalProtoRequestSignal by looking for a file named after the proto's runtime type, e.g.
 * GameState.bin in Application.persistentDataPath; if present, its bytes go to the instance's
 * ToObject, otherwise the instance stays unchanged.
 */
using System;
using System.IO;
using Com.Elroria.Echaplatformserver.Protobuf.Common;
using Com.Elroria.Echaplatformserver.Protobuf.Gamestate;
using com.elroria.cyleNor;
using strange.extensions.command.impl;
using UnityEngine;

class LocalFileRequestCommand : Command
{
  #region Properties

  [Inject]
  public LocalProtoRequestVO LocalProtoRequestVo { get; set; }

  #endregion

  public override void Execute()
  {
    String filename = Path.Combine(Application.persistentDataPath,
      Path.GetFileName(LocalProtoRequestVo.ProtoInstance.GetType().Name + ".bin"));

    if (File.Exists(filename))
    {
      Byte[] file = File.ReadAllBytes(filename);
      LocalProtoRequestVo.ProtoInstance.ToObject(file);
    }
  }
}

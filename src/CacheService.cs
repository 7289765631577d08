/*
 * Keeps a queue of server messages in a binary file under Application.persistentDataPath so they
 * can be read back later as OfflineCommand objects. CacheServerMessage appends one record per
 * call: a single command byte, a four-byte length from BitConverter, then the message bytes.
 * ReadCacheMessage walks the file from the start and turns each record back into an
 * OfflineCommand, in write order. The file is the only shared state; each method opens and closes
 * its own stream, and ClearCache truncates it to empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Com.Elroria.Echaplatformserver.Protobuf.Offlinebatch;
using UnityEngine;
using com.elroria.cyleNor;

public class CacheService : ICacheService
{
    private static readonly String CachePath = Path.Combine(Application.persistentDataPath, Path.GetFileName("OfflineCache-p.bin"));
    
    public void CacheServerMessage(Int32 commandType, Byte[] message)
    {
        StoreServerMessage(commandType, message);
    }

    public void ClearCache()
    {
        FileStream f = new FileStream(CachePath, FileMode.OpenOrCreate);
        f.SetLength(0);
        f.Close();
    }

    public bool ContainsCachedData()
    {
        // Opening with OpenOrCreate means even this check creates an empty cache file when none
        // exists, and then the answer is false.
        FileStream f = new FileStream(CachePath, FileMode.OpenOrCreate);
        Boolean isCachedData = f.Length > 0;
        f.Close();

        return isCachedData;
    }

    public List<OfflineCommand> ReadCacheMessage()
    {
        FileStream f = new FileStream(CachePath, FileMode.OpenOrCreate);
        var offlineCommands = new List<OfflineCommand>();

        // Each pass consumes one record of 1 + 4 + length bytes; two records with 10-byte messages
        // take 15 bytes each and end the loop at position 30.
        while (f.Length > f.Position)
        {
            // Read commandId
            Int32 commandId = f.ReadByte();
            // Read message length
            Byte[] lengthBytes = new Byte[4];
            f.Read(lengthBytes, 0, 4);
            Int32 messageLength = BitConverter.ToInt32(lengthBytes, 0);

            // Read message
            Byte[] messageBytes = new Byte[messageLength];
            f.Read(messageBytes, 0, messageLength);

            OfflineCommand offlineCommand = new OfflineCommand();
            offlineCommand.CommandId = commandId;
            offlineCommand.Request = messageBytes;
            offlineCommands.Add(offlineCommand);
        }

        f.Close();

        return offlineCommands;
    }

    #region Private Methods

    private void StoreServerMessage(Int32 commandTypeInt, Byte[] message)
    {
        CyleNor.Log("CacheService:: Storing message " + commandTypeInt, LogMessageType.NETWORK);

        FileStream f = new FileStream(CachePath, FileMode.Append);

        // Only the low byte of the command type is kept, so in an unchecked context 300 is stored
        // as 44; read-back ids range 0 to 255.
        Byte[] commandIdByteArray = new Byte[1] {(Byte) commandTypeInt};
        // BitConverter uses the machine's byte order here and in ReadCacheMessage, so the length
        // reads back as written on the same platform.
        Byte[] messageLengthByteArray = BitConverter.GetBytes(message.Length);

        // Write commandId
        f.Write(commandIdByteArray, 0, commandIdByteArray.Length);
        // Write messageLength
        f.Write(messageLengthByteArray, 0, messageLengthByteArray.Length);
        // Write message
        f.Write(message, 0, message.Length);

        f.Close();
    }
    

    

    /// <summary>
    /// Divides as integers before formatting, so 1536 becomes 1 and prints as "1 KB"; zero or
    /// negative counts keep "0 Bytes".
    /// </summary>
    private static String ConvertBytes(Int64 byteCount)
    {
        var formattedByteCount = "0 Bytes";

        if (byteCount >= 1073741824)
        {
            formattedByteCount = String.Format("{0:##.##}", byteCount / 1073741824) + " GB";
        }
        else if (byteCount >= 1048576)
        {
            formattedByteCount = String.Format("{0:##.##}", byteCount / 1048576) + " MB";
        }
        else if (byteCount >= 1024)
        {
            formattedByteCount = String.Format("{0:##.##}", byteCount / 1024) + " KB";
        }
        else if (byteCount > 0 && byteCount < 1024)
        {
            formattedByteCount = byteCount.ToString() + " Bytes";
        }

        return formattedByteCount;
    } 

    #endregion
}

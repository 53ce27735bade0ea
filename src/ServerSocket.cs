/*
 * Owns the transport to the game servers. It keeps an address and ports for each ServerType, opens
 * TCP connections on a background thread, and builds HTTP GET requests. A receive thread reads raw
 * bytes, splits them into length-prefixed frames and decodes each frame through DataHander.
 * Decoded JSON from TCP frames and from HTTP bodies is queued under a lock. Update drains that
 * queue on Unity's main thread and broadcasts each item as "server_message_in", so listeners never
 * run on the socket thread.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;

using UnityEngine;
using System.Security.Cryptography;
using System.IO;
using LitJson;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// One instance for each ServerType; SetServerInfo changes it in place.
/// </summary>
public class ServerInfo
{
    public string ip;
    public int tcp_port;
    public int http_port;
}

public class ServerSocket : MonoBehaviour
{
    private const string localIP = "192.168.2.17";

    private const string PublicIP = "203.0.113.14";
    /// <summary>
    /// Default address; Awake replaces it with the stored preference when one exists.
    /// </summary>
    public static string IP = "192.168.2.17";

    public static int PORT = 9132;

    public static ServerSocket instance;
    private DataHander dataHander;
    private Socket clientSocket;
    private Thread receiveThread;
    private Thread connectThread;

    ServerType currrentServer;



    byte[] receiveData = null;
    int allReceiveLength;
    int receiveDataLength;
    bool isError;

    /// <summary>
    /// Target copied by ConnectServer so the Connect thread knows where to connect.
    /// </summary>
    string c_ip = IP;
    int c_port = PORT;
    /// <summary>
    /// Shared 1024-byte receive buffer; each chunk is copied out before it is handled.
    /// </summary>
    static byte[] result = new byte[1024];


    ServerInfo centerServerInfo = new ServerInfo();
    ServerInfo logicServerInfo = new ServerInfo();
    ServerInfo dataServerInfo = new ServerInfo();
    public Dictionary<ServerType, ServerInfo> allServersInfo = new Dictionary<ServerType, ServerInfo>();

    /// <summary>
    /// Holds bytes that do not yet form a whole frame; nextLength 0 means the next frame's length
    /// has not been read yet.
    /// </summary>
    ByteBuffer data = new ByteBuffer();
    int nextLength = 0;


    void Awake()
    {
        instance = this;
        // The server the game talks to, if set, instead of the fixed address.
        IP = PlayerPrefs.GetString("server_ip", IP);
        PORT = PlayerPrefs.GetInt("server_port", PORT);
    }

    /// <summary>
    /// Only the center server gets an address here; the logic and data entries stay empty until
    /// SetServerInfo is called for them.
    /// </summary>
    void Start()
    {
        dataHander = new DataHander();
        allServersInfo.Add(ServerType.CenterServer, centerServerInfo);
        allServersInfo.Add(ServerType.DataServer, dataServerInfo);
        allServersInfo.Add(ServerType.LogicServer, logicServerInfo);

        SetServerInfo(ServerType.CenterServer, IP, PORT, PORT);
    }
    public ServerInfo GetServerInfo(ServerType type)
    {
        return allServersInfo[type];
    }
    public void SetServerInfo(ServerType type, string ip, int tcp_port, int http_port)
    {
        allServersInfo[type].ip = ip;
        allServersInfo[type].tcp_port = tcp_port;
        allServersInfo[type].http_port = http_port;
    }

    /// <summary>
    /// Runs on connectThread. A new connection resets the framing state so old partial bytes are
    /// not mixed into it; a failure sets isError so WaitingConnect stops waiting.
    /// </summary>
    private void Connect()
    {
        IPAddress ip = IPAddress.Parse(c_ip);
        clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        try
        {
            clientSocket.Connect(new IPEndPoint(ip, c_port));
            data = new ByteBuffer();
            nextLength = 0;
            receiveThread = new Thread(ListenReceive);
            receiveThread.Start();
            connectThread.Abort();
        }
        catch
        {
            isError = true;
            connectThread.Abort();
        }
    }

    /// <summary>
    /// Switching to another server type closes the current socket first; an open socket to the same
    /// type is reused.
    /// </summary>
    public void ConnectServer(ServerType type)
    {
        isError = false;
        c_ip = allServersInfo[type].ip;
        c_port = allServersInfo[type].tcp_port;
        if (currrentServer != type)
        {
            CloseConnect();
        }
        currrentServer = type;
        if (clientSocket != null && clientSocket.Connected)
        {
            return;
        }
        connectThread = new Thread(Connect);
        connectThread.Start();
    }

    /// <summary>
    /// Checks once per frame until the socket connects or Connect reports an error.
    /// </summary>
    public IEnumerator WaitingConnect()
    {
        while ((clientSocket == null || !clientSocket.Connected) && isError == false)
        {
            yield return new WaitForEndOfFrame();
        }
    }

    public bool IsConnectServer()
    {
        return clientSocket != null && clientSocket.Connected;
    }

    /// <summary>
    /// A zero-length Receive means the peer closed the connection; that case and any exception both
    /// close the socket and end the thread.
    /// </summary>
    private void ListenReceive()
    {

        while (true)
        {
            try
            {
                int receiveLength = clientSocket.Receive(result);
                if (receiveLength == 0)
                {
                    CloseConnect();
                    break;
                }
                byte[] data = new byte[receiveLength];
                Array.Copy(result, 0, data, 0, receiveLength);
                handlerMessage(data);
            }
            catch
            {
                CloseConnect();
                break;
            }
        }
    }

    /// <summary>
    /// Example: with nextLength 10 and 6 bytes buffered, nothing is read; once later chunks bring
    /// the buffer to 10 or more, exactly 10 bytes are taken as one frame and the rest stays for the
    /// next one.
    /// </summary>
    private void handlerMessage(byte[] message)
    {

        data.put(message);
        if (nextLength == 0 && data.size() >= 4)
        {
            nextLength = ReadMessageLength();
        }
        while (nextLength > 0 && data.size() >= nextLength)
        {
            byte[] item = data.readBytes(nextLength);
            
            nextLength = 0;
            ReceiveData(item);
            if (data.size() >= 4)
            {
                nextLength = ReadMessageLength();
            }
        }
    }

    /// <summary>
    /// A negative length drops everything buffered and throws; on the receive thread, ListenReceive
    /// catches this and closes the connection.
    /// </summary>
    private int ReadMessageLength()
    {
        int length = data.readInt();
        if (length < 0)
        {
            data = new ByteBuffer();
            nextLength = 0;
            throw new InvalidDataException("Invalid message length: " + length);
        }
        return length;
    }



    /// <summary>
    /// Called on the receive thread, so the queue is only touched under the lock.
    /// </summary>
    public void ReceiveData(byte[] data)
    {
        JsonData jsonData = dataHander.HandleReceiveData(data);
        lock (receivedQueue)
        {
            receivedQueue.Enqueue(jsonData);
            isReceivedData = true;
        }
    }

    bool isReceivedData = false;
    JsonData receivedData;
    Queue<JsonData> receivedQueue = new Queue<JsonData>();
    /// <summary>
    /// Each item is dequeued under the lock but broadcast outside it, so slow listeners never block
    /// the receive thread.
    /// </summary>
    void Update()
    {
        while (true)
        {
            lock (receivedQueue)
            {
                if (receivedQueue.Count == 0)
                {
                    isReceivedData = false;
                    break;
                }
                receivedData = receivedQueue.Dequeue();
            }
            HMessage.BroadcastMessage("server_message_in", receivedData);
        }
    }

    /// <summary>
    /// Used for HTTP bodies on the main thread and feeds the same queue as TCP frames.
    /// </summary>
    public void ReceiveData(string data)
    {
        JsonData jsonData = dataHander.HandleReceiveData(data);
        lock (receivedQueue)
        {
            receivedQueue.Enqueue(jsonData);
            isReceivedData = true;
        }
    }

    /// <summary>
    /// When the socket is not connected the message is dropped without an error; a failed send
    /// closes the connection.
    /// </summary>
    public void SendData(int cmd, JsonData jsonData)
    {
        //判断链接是否是断开的
        if (clientSocket != null && clientSocket.Connected)
        {
      
            byte[] data = dataHander.HandleSendData(cmd, jsonData);
            byte[] byteDataLength = EncodingTool.GetByteData(data.Length);

            byte[] item = new byte[data.Length + byteDataLength.Length];
            byteDataLength.CopyTo(item, 0);
            data.CopyTo(item, byteDataLength.Length);
            try
            {
                clientSocket.Send(item);
            }
            catch
            {
                CloseConnect();
            }
        }
    }
    /// <summary>
    /// Does nothing unless a connected socket exists. It skips aborting the receive thread when
    /// called from that thread, which then exits through its own break.
    /// </summary>
    public void CloseConnect()
    {
        if (clientSocket != null && clientSocket.Connected)
        {
            if (Thread.CurrentThread != receiveThread)
            {
                receiveThread.Abort();
            }
            clientSocket.Shutdown(SocketShutdown.Both);
            clientSocket.Close();
            connectThread.Abort();
            clientSocket = null;
            receiveData = null;
        }
    }


    public WWW HttpServerDate(int cmd, JsonData data, ServerType servertype = ServerType.CenterServer)
    {
        string ip = allServersInfo[servertype].ip;
        int port = allServersInfo[servertype].http_port;
        string getData = dataHander.HandleSendDataHTTP(cmd, data);
        string url = "http://" + ip + ":" + port + "/?" + getData;
        Debug.Log("url cmd " + cmd);
        WWW httpData = new WWW(url);
        return httpData;
    }
}

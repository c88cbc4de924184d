using pb = global::Google.Protobuf;
using Google.Protobuf;
using System.Diagnostics;

namespace QTFL
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MicPCPacketsData : pb::IMessage<MicPCPacketsData>
      , pb::IBufferMessage
  {
    /// <summary>Field number for the "sendergroup" field.</summary>
    public const int SendergroupFieldNumber = 10;
    /// <summary>
    /// The field numbers in this message (10 to 140) are its wire identity and must match the peer
    /// exactly; renumbering breaks decoding on the other side.
    /// </summary>
    private uint sendergroup_;
    /// <summary>
    ///送信元グループ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Sendergroup {
        get { return sendergroup_; }
        set {
            sendergroup_ = value;
        }
    }

    /// <summary>Field number for the "sendermemberno" field.</summary>
    public const int SendermembernoFieldNumber = 15;
    private uint sendermemberno_;
    /// <summary>
    /// 送信元メンバー
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Sendermemberno {
        get { return sendermemberno_; }
        set {
            sendermemberno_ = value;
        }
    }

    /// <summary>Field number for the "receivergroup" field.</summary>
    public const int ReceivergroupFieldNumber = 20;
    private uint receivergroup_;
    /// <summary>
    ///受信先グループ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Receivergroup {
        get { return receivergroup_; }
        set {
            receivergroup_ = value;
        }
    }

    /// <summary>Field number for the "receivermemberno" field.</summary>
    public const int ReceivermembernoFieldNumber = 25;
    private uint receivermemberno_;
    /// <summary>
    ///受信先メンバー
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Receivermemberno {
        get { return receivermemberno_; }
        set {
            receivermemberno_ = value;
        }
    }

    /// <summary>Field number for the "synccode" field.</summary>
    public const int SynccodeFieldNumber = 30;
    /// <summary>
    /// The setter does not enforce the 2 to 256 cycle, so the sender must wrap the counter itself.
    /// uint holds 256 without overflow, and values up to 127 encode in one varint byte, higher ones
    /// in two.
    /// </summary>
    private uint synccode_;
    /// <summary>
    ///同期用番号
    ///2～256までの番号を順番に送信して、2になったらもう一度2に戻す
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Synccode {
        get { return synccode_; }
        set {
            synccode_ = value;
        }
    }

    /// <summary>Field number for the "command" field.</summary>
    public const int CommandFieldNumber = 50;
    /// <summary>
    /// Arg1 to Arg7 are plain uints whose meaning depends on this value. Unused arguments left at 0
    /// are not sent and read back as 0.
    /// </summary>
    private uint command_;
    /// <summary>
    ///コマンド
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Command {
        get { return command_; }
        set {
            command_ = value;
        }
    }

    /// <summary>Field number for the "Arg_1" field.</summary>
    public const int ArgFieldNumber1 = 60;
    /// <summary>
    /// The constants are named ArgFieldNumber1 to ArgFieldNumber7, in steps of 10 from 60 to 120,
    /// and each goes with the Arg property of the same index.
    /// </summary>
    private uint arg_1_;
    /// <summary>
    ///コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg1 {
        get { return arg_1_; }
        set {
            arg_1_ = value;
        }
    }

    /// <summary>Field number for the "Arg_2" field.</summary>
    public const int ArgFieldNumber2 = 70;
    private uint arg_2_;
    /// <summary>
    /// コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg2 {
        get { return arg_2_; }
        set {
            arg_2_ = value;
        }
    }

    /// <summary>Field number for the "Arg_3" field.</summary>
    public const int ArgFieldNumber3 = 80;
    private uint arg_3_;
    /// <summary>
    ///コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg3 {
        get { return arg_3_; }
        set {
            arg_3_ = value;
        }
    }

    /// <summary>Field number for the "Arg_4" field.</summary>
    public const int ArgFieldNumber4 = 90;
    private uint arg_4_;
    /// <summary>
    ///コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg4 {
        get { return arg_4_; }
        set {
            arg_4_ = value;
        }
    }

    /// <summary>Field number for the "Arg_5" field.</summary>
    public const int ArgFieldNumber5 = 100;
    private uint arg_5_;
    /// <summary>
    ///コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg5 {
        get { return arg_5_; }
        set {
            arg_5_ = value;
        }
    }

    /// <summary>Field number for the "Arg_6" field.</summary>
    public const int ArgFieldNumber6 = 110;
    private uint arg_6_;
    /// <summary>
    /// コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg6 {
        get { return arg_6_; }
        set {
            arg_6_ = value;
        }
    }

    /// <summary>Field number for the "Arg_7" field.</summary>
    public const int ArgFieldNumber7 = 120;
    private uint arg_7_;
    /// <summary>
    ///コマンドのパラメータ
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Arg7 {
        get { return arg_7_; }
        set {
            arg_7_ = value;
        }
    }

    /// <summary>Field number for the "Mode_Control" field.</summary>
    public const int ModeControlFieldNumber = 130;
    /// <summary>
    /// Starts at enum value 0, the proto3 default, which is never sent and is assumed by a receiver
    /// when the field is missing.
    /// </summary>
    private global::QTFL.MicPCPacketsData.Types.Mode_control modeControl_ = 0;
    /// <summary>
    ///Mic-PCとのモードコントロール情報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.MicPCPacketsData.Types.Mode_control ModeControl {
        get { return modeControl_; }
        set {
            modeControl_ = value;
        }
    }

    /// <summary>Field number for the "Connect_Control" field.</summary>
    public const int ConnectControlFieldNumber = 140;
    /// <summary>
    /// Like ModeControl, value 0 is the implicit default and is omitted on the wire.
    /// </summary>
    private global::QTFL.MicPCPacketsData.Types.Connect_control connectControl_ = 0;
    /// <summary>
    ///Mic-PCとのコネクションコントロール情報
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.MicPCPacketsData.Types.Connect_control ConnectControl {
        get { return connectControl_; }
        set {
            connectControl_ = value;
        }
    }

  }
}

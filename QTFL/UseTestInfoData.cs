using pb = global::Google.Protobuf;
using Google.Protobuf;
using System.Diagnostics;

namespace QTFL
{
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UseTestInfoData : pb::IMessage<UseTestInfoData>
      , pb::IBufferMessage
  {
    /// <summary>Field number for the "useflg" field.</summary>
    public const int UseflgFieldNumber = 10;
    /// <summary>
    /// Defaults to false; as a proto3 scalar, false is not sent and cannot be told apart from
    /// unset.
    /// </summary>
    private bool useflg_;
    /// <summary>
    /// 使用するかどうかのフラグ。　動作には影響しない。設定保管用（とりあえず）。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Useflg {
        get { return useflg_; }
        set {
            useflg_ = value;
        }
    }

    /// <summary>Field number for the "WaitTime" field.</summary>
    public const int WaitTimeFieldNumber = 15;
    /// <summary>
    /// The setter applies no unit conversion or range check; the value is stored as given.
    /// </summary>
    private uint waitTime_;
    /// <summary>
    ///自動チューニング完了後の
    ///ポンプ　１分動作、待機　３分、そのあとに開始
    ///を使用するかどうか。 30秒単位設定＝なぜか
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint WaitTime {
        get { return waitTime_; }
        set {
            waitTime_ = value;
        }
    }

    /// <summary>Field number for the "CdsSampleCorrect" field.</summary>
    public const int CdsSampleCorrectFieldNumber = 20;
    /// <summary>
    /// Null until set or read. Null means the table is absent, which is distinct from an empty
    /// table.
    /// </summary>
    private global::QTFL.SampleTableData cdsSampleCorrect_;
    /// <summary>
    ///テスト計測で使用するサンプルテーブルです。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::QTFL.SampleTableData CdsSampleCorrect {
        get { return cdsSampleCorrect_; }
        set {
            cdsSampleCorrect_ = value;
        }
    }

  }
}

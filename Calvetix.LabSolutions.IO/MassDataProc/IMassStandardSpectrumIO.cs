using System;
using System.Collections.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    /// <summary>以下クラス群を統べるインタフェース。</summary>
    internal interface IMassStandardSpectrumIO
    {
        #region Methods
        /// <summary>
        /// Load clears the target tables and then fills them from storage. The result is a status
        /// code rather than an exception.
        /// </summary>
        Generic.IoModuleResult Load(
            Generic.LssStgObject fromStorageObject,
            ref CompoundTableObject targetCompTblObj);
        /// <summary>
        /// Save writes the spectra of every table that has one into a single stream.
        /// </summary>
        Generic.IoModuleResult Save(
            Generic.LssStgObject toStorageObject,
            CompoundTableObject targetCompTblObj);

        #endregion Methods
    }

    #region Object

		#region 許容差ローカル型

		/// <summary>
		/// 許容差値データ（有無フラグ、値）
		/// </summary>
		internal class CCCValueValid
		{
			/// <summary>
			/// 許容差値有無処理用ローカル変数
			/// </summary>
			/// <remarks>
			/// クラス内部で使用するので、メンバ変数名は接頭子mをつける
			/// </remarks>

			protected bool m_FlagValid;

			/// <summary>
			/// 許容差値処理用ローカル変数
			/// </summary>
			/// <remarks>
			/// クラス内部で使用するので、メンバ変数名は接頭子mをつける
			/// </remarks>

			protected double m_Value;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CCCValueValid()
			{
				// A new instance is flagged as having no value, with the value 0.0.
				m_FlagValid = false;
				m_Value = 0.0;
			}




			/// <summary>
			/// 値有無フラグを返変数に返すメソッド
			/// </summary>
			/// <returns>
			/// 値有無フラグ
			/// </returns>
			public bool GetValidFlag()
			{
				return m_FlagValid;
			}

			/// <summary>
			/// 値有無フラグをセットするメソッド
			/// </summary>
			/// <param name="Flag">
			/// 値有無フラグ
			/// </param>
			public void SetValidFlag(bool Flag)
			{
				// The flag and the value are set separately, so a value can be stored while still
				// flagged as absent.
				m_FlagValid = Flag;
			}

			/// <summary>
			/// 値を返変数に返すメソッド
			/// </summary>
			/// <returns>
			/// 許容差値
			/// </returns>
			public double GetValue()
			{
				return m_Value;
			}

			/// <summary>
			/// 許容差値セットメソッド
			/// </summary>
			/// <param name="Value">
			/// 許容差値
			/// </param>
			public void SetValue(double Value)
			{
				m_Value = Value;
			}
		};

		#endregion


		#region 許容差統計情報

		/// <summary>
		/// 許容差統計情報
		/// </summary>
		/// <remarks>
		/// 計算済みの値を保存する。
		/// 検量線式での計算で利用
		/// </remarks>
		internal class CCCStatistics
		{
			#region Field

			/// <summary>
			/// 基準物質数処理用ローカル変数
			/// </summary>
			protected int m_NoOfStandards;

			/// <summary>
			/// 重みWの総和を取るための処理用ローカル変数
			/// </summary>
			protected double m_SumW;

			/// <summary>
			/// 重みWと面積(または高さ)Xの積の総和を取るための処理用ローカル変数
			/// </summary>
			protected double m_SumWX;

			/// <summary>
			/// 重みWと基準物質濃度Yの積の総和を取るための処理用ローカル変数
			/// </summary>
			protected double m_SumWY;

			/// <summary>
			/// 重みWと面積(または高さ)X²の積の総和を取るための処理用ローカル変数
			///</summary>
			protected double m_SumWXX;

			/// <summary>
			/// 重みWと面積(または高さ)Xと基準物質濃度Yの積の総和を取るための処理用ローカル変数
			///</summary>
			protected double m_SumWXY;

			/// <summary>
			/// 重みWと基準物質濃度Y²の積の総和を取るための処理用ローカル変数
			/// </summary>
			protected double m_SumWYY;

			/// <summary>
			/// 重み付き面積(または高さ)の平均処理用ローカル変数
			/// </summary>
			protected double m_AveWX;

			/// <summary>
			/// 重み付き基準物質濃度の平均処理用ローカル変数
			/// </summary>
			protected double m_AveWY;

			/// <summary>
			/// 面積(または高さ)の偏差平方和処理用ローカル変数
			/// </summary>
			protected double m_SWXX;

			/// <summary>
			/// 変動の積の和処理用ローカル変数
			/// </summary>
			protected double m_SWXY;

			/// <summary>
			/// 基準物質濃度の偏差平方和処理用ローカル変数
			/// </summary>
			protected double m_SWYY;

			#endregion


			#region Constructor

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <remarks>
			///  メンバの初期化を行うメソッド
			/// </remarks>
			public CCCStatistics()
			{
				// メンバ変数初期化

				m_NoOfStandards = 0;
				m_SumW = 0.0;
				m_SumWX = 0.0;
				m_SumWY = 0.0;
				m_SumWXX = 0.0;
				m_SumWYY = 0.0;
				m_SumWXY = 0.0;
				m_AveWX = 0.0;
				m_AveWY = 0.0;
				m_SWXX = 0;
				m_SWXY = 0;
				m_SWYY = 0;
			}


			#endregion


			#region Methods

			/// <summary>
			/// データ情報からローカル変数を算出するメソッド
			/// </summary>
			/// <param name="pTransedList">
			/// 各データを格納した配列
			/// </param>
			/// <returns>
			/// 処理結果
			/// </returns>
			/// <remarks>
			/// 渡された配列の中身から目的の統計情報を求める。
			/// </remarks>
			public virtual int
				Update(List<CDataPair> pTransedList)
			{
				double X = 0.0;
				double Y = 0.0;
				double W = 0.0;

				// An empty list returns -25 and leaves every sum unchanged.
				if (pTransedList.Count == 0)
					return -25;

				// The sums add onto values already held, so calling Update twice accumulates both
				// lists.
				for (int i = 0; i < pTransedList.Count; i++)
				{
					pTransedList[i].GetDataInfo(ref X, ref Y, ref W);

					// This counts points, not the sum of weights.
					m_NoOfStandards++;

					m_SumW += W;
					m_SumWX += W * X;
					m_SumWY += W * Y;
					m_SumWXX += W * X * X;
					m_SumWXY += W * X * Y;
					m_SumWYY += W * Y * Y;
				}
				// If all weights add up to 0, these divisions give NaN or infinity rather than
				// throwing.
				m_AveWX = m_SumWX / m_SumW;
				m_AveWY = m_SumWY / m_SumW;

				// These are the weighted deviation sums in one-pass form. For example, points
				// (1,2) and (3,4) with weight 1 give SumW 2, SumWX 4 and SumWXX 10, so AveWX is 2
				// and SWXX is 10 - 16/2 = 2. SWXY is 14 - 4*6/2 = 2.
				m_SWXX = m_SumWXX - (m_SumWX * m_SumWX / m_SumW);
				m_SWXY = m_SumWXY - (m_SumWX * m_SumWY / m_SumW);
				m_SWYY = m_SumWYY - (m_SumWY * m_SumWY / m_SumW);

				return 0;
			}



			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 基準物質数
			/// </returns>
			public int GetNoOfStandards()
			{
				return m_NoOfStandards;
			}
			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重みWの総和
			/// </returns>
			public double GetSumW()
			{
				return m_SumW;
			}
			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重みWと面積(または高さ)Xの積の総和
			/// </returns>
			public double GetSumWX()
			{
				return m_SumWX;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重みWと基準物質濃度Yの積の総和
			/// </returns>
			public double GetSumWY()
			{
				return m_SumWY;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重みWと面積(または高さ)X²の積の総和
			/// </returns>
			public double GetSumWXX()
			{
				return m_SumWXX;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重みWと面積(または高さ)Xと基準物質濃度Yの積の総和
			/// </returns>
			public double GetSumWXY()
			{
				return m_SumWXY;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重みWと基準物質濃度Y²の積の総和
			/// </returns>
			public double GetSumWYY()
			{
				return m_SumWYY;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 重み付き面積(または高さ)の平均処理
			///</returns>
			public double GetAveWX()
			{
				return m_AveWX;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			///  重み付き基準物質濃度の平均
			///</returns>
			public double GetAveWY()
			{
				return m_AveWY;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			///  面積(または高さ)の偏差平方和
			///</returns>
			public double GetSWXX()
			{
				return m_SWXX;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			/// 変動の積の和
			///</returns>
			public double GetSWXY()
			{
				return m_SWXY;
			}

			/// <summary>
			/// 内部変数を返すメソッド
			/// </summary>
			/// <returns>
			///  基準物質濃度の偏差平方和
			///</returns>
			public double GetSWYY()
			{
				return m_SWYY;
			}

			#endregion
		}
		#endregion

		#endregion
}

using System;
using System.Xml;

namespace ZENRELOR
{
    /// <summary>
    /// 変換プラグイン用のインターフェイス
    /// </summary>
    public interface ConvertPluginInterface
    {
        /// <summary>
        /// 変換プラグイン名
        /// </summary>
        /// <remarks>
        /// （例）freee/マネーフォワード/爆速簿記/弥生会計官庁申請用/弥生会計非営利法人用/弥生会計
        /// </remarks>
        string ConverterName { get; }

        /// <summary>
        /// 変化後CSV作成
        /// </summary>
        /// <remarks>
        /// 仕訳データを変換し、CSVファイルを作成する。
        /// </remarks>
        /// <param name="Value">入力データ</param>
        void Convert(XmlDocument Value);
    }
}

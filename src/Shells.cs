namespace 故障処理作業
{
    public class CExOut
    {
        public static string[] 出動車両班外名称 = { "2t高圧洗浄車", "4t高圧洗浄車", "8t高圧洗浄車", "10t高圧洗浄車", "【吸引車】", "2t吸引車", "4t吸引車", "8t吸引車", "10t強力吸引車", "2tﾄﾗｯｸ", "4tﾄﾗｯｸ", "ライトバン", "給水車", "TVカメラ車", "【作業員】", "世話役", "特殊作業員", "普通作業員", "運転手(特殊)", "運転手(一般)", "交通誘導員", "潜函工", "土木一般世話役", "排水ポンプ", "発電機", "送風機", "ガス検知器", "照明器具", "空気圧縮機", "水中ポンプ" };
        public void 内訳書() { } public void 処理票() { } public void 写真帳() { } public void 時間管理表() { } public void 選任届() { } public void 発生量報告書() { }
        public string 出動車両班外名称_添付(int j) => 出動車両班外名称[j];
    }
    public class Form添付ファイル作成 : System.Windows.Forms.Form { public Form添付ファイル作成(C故障処理作業Inp inp) { } }
}
namespace 故障処理作業.Service
{
    public class 西新宿対応Service
    {
        public static (bool IsValid, string ErrorMessage) ValidateDateTime(string a, string b, string c, string d, string e, string f, string g, int h) => (true, "");
        public static System.DateTime ConvertFromReiwaStrings(string a, string b, string c, string d, string e) => default;
        public static System.TimeSpan ParseToTimeSpan(string a, string b) => default;
        public static (double, double) CalculateWorkHours(System.DateTime s, System.TimeSpan e) => default;
        public void 内訳書データ作成((double, double) t, C故障処理作業Inp inp) { }
    }
    public class 西新宿対応処理表Service { public void Export((double, double) t) { } public void Export内訳書((double, double) t) { } public void Export写真帳() { } public void Export添付ファイル() { } public void Export添付ファイルT() { } }
}

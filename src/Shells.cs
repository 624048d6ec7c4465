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

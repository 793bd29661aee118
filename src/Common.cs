namespace DXApplication3
{
    /// <summary>
    /// Its non-null properties are sent as extra procedure parameters after those of the model.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// 여러개의 쿼리문을 한줄로 연결하여 이를 실행했을 경우, 처리된 결과를 알아보기 위해 사용.
        /// </summary>
        public string TotalQuery { get; set; }
        /// <summary>
        /// SP에서 반환용 변수로 사용. (한번에 200자 데이타가 리턴됨)
        /// </summary>
        public string sVal { get; set; }
    }
}

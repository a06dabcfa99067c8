namespace EvreTix.Model
{
    /// <summary>
    /// 组件分类（ParentID 为 0）或子类组件（ParentID 为所属分类的 ClassID）
    /// </summary>
    public class M_ComClassManage
    {
        public int ClassID { get; set; }
        public int ParentID { get; set; }
        public string ClassTitle { get; set; }
        public int OrderNum { get; set; }
        public string explain { get; set; }
    }
}

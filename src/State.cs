namespace LorviRo
{
	/// <summary>
	/// 定义对象的装态
	/// </summary>
	public enum State
	{
		Clean =0,            //原始状态
		New =1,              //新定义的对象
		Updated =2,          //被修改的状态
		Deleted =3           //被消除的状态      
		//注：与数据库库操作相关的额附加值
	}
}

/*
 * Wraps CollectionBase's inner list as a PrintNumber-typed collection. The indexer casts on read,
 * and Add and Insert pass straight to List so CollectionBase's validation and change hooks still
 * run.
 */
using System;
using System.Collections.Generic;

namespace LabelPrinting
{
    public class PrintNumberCollection : System.Collections.CollectionBase
    {
        //默认构造函数
        public PrintNumberCollection()
        {
        }
        //通过索引取PrintNumber对象
        public PrintNumber this[int index]
        {
            //get
            get
            {
                // The cast throws if something other than a PrintNumber was stored through the
                // untyped IList interface.
                return (PrintNumber)this.List[index];
            }
            //set
            set
            {
                this.List[index] = value;
            }
        }

        //添加方法
        public void Add(PrintNumber item)
        {
            this.List.Add(item);
        }

        //插入方法
        public void Insert(int index, PrintNumber value)
        {
            this.List.Insert(index, value);
        }
    }
}

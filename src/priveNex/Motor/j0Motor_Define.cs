/*
 * Plain value holders for multi-axis positions and limits. Each has a field-by-field Clone and an
 * RST that sets every field to one value. All fields are doubles, so a clone shares nothing with
 * its source. Pos_DoubleList is the one array holder, and it copies its array element by element
 * into a new array. The classes differ only in which axes they carry, from two named fields in
 * Pos_XY to eight in Pos_Limit.
 */
using System.Collections.Generic;

namespace talmeNix.priveNex.Motor
{
    /// <summary>
    /// Holds X and Y; the parameterless constructor leaves both at 0.
    /// </summary>
    public class Pos_XY
    {
        /// <summary>
        /// X
        /// </summary>
        public double X = 0;
        /// <summary>
        /// Y
        /// </summary>
        public double Y = 0;

        public Pos_XY(){ }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public Pos_XY(double X, double Y)
        {
            // The this prefix is required because the parameters hide the fields of the same name.
            this.X = X;
            this.Y = Y;
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XY Clone()
        {
            // Builds a new instance from this one's values, so later edits to either copy do not
            // affect the other.
            Pos_XY Parm = new Pos_XY();
            Parm.X = this.X;
            Parm.Y = this.Y;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            // Both fields get the same value; RST(5) gives X = 5 and Y = 5, and RST(0) matches a
            // new instance.
            X = InitValue; Y = InitValue;
        }
    }

    /// <summary>
    /// Three-field variant with R. Unlike Pos_XY it has no value constructor, so SetPos is the way
    /// to assign all three at once.
    /// </summary>
    public class Pos_XYR
    {
        /// <summary>
        /// X
        /// </summary>
        public double X = 0;
        /// <summary>
        /// Y
        /// </summary>
        public double Y = 0;
        /// <summary>
        /// R
        /// </summary>
        public double R = 0;
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XYR Clone()
        {
            Pos_XYR Parm = new Pos_XYR();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.R = this.R;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; R = InitValue;
        }

        public Pos_XYR() { }
        /// <summary>
        /// Overwrites the fields in place instead of creating an instance, so every reference to
        /// this object sees the new values.
        /// </summary>
        public void SetPos(double X, double Y, double R)
        {
            this.X = X;
            this.Y = Y;
            this.R = R;
        }
    }

    /// <summary>
    /// Adds DX to X and Y; Clone and RST both cover all three fields.
    /// </summary>
    public class Pos_XYDX
    {
        public double X = 0;
        public double Y = 0;
        public double DX = 0;
        public Pos_XYDX() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XYDX Clone()
        {
            Pos_XYDX Parm = new Pos_XYDX();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.DX = this.DX;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; DX = InitValue;
        }
    }

    /// <summary>
    /// Same shape as Pos_XYDX but with DX1 as the third field; the two are distinct types and
    /// cannot be assigned to each other.
    /// </summary>
    public class Pos_XYDX1
    {
        public double X = 0;
        public double Y = 0;
        public double DX1 = 0;
        public Pos_XYDX1() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XYDX1 Clone()
        {
            Pos_XYDX1 Parm = new Pos_XYDX1();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.DX1 = this.DX1;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; DX1 = InitValue;
        }
    }

    /// <summary>
    /// Four fields. Clone and RST name each field explicitly, so a field added here must be added
    /// to both or it will be skipped.
    /// </summary>
    public class Pos_XYDX1DX
    {
        public double X = 0;
        public double Y = 0;
        public double DX1 = 0;
        public double DX = 0;
        public Pos_XYDX1DX() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XYDX1DX Clone()
        {
            Pos_XYDX1DX Parm = new Pos_XYDX1DX();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.DX1 = this.DX1;
            Parm.DX = this.DX;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; DX1 = InitValue; DX = InitValue;
        }
    }

    /// <summary>
    /// Four fields, with R in place of the DX of Pos_XYDX1DX.
    /// </summary>
    public class Pos_XYDX1R
    {
        public double X = 0;
        public double Y = 0;
        public double DX1 = 0;
        public double R = 0;
        public Pos_XYDX1R() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XYDX1R Clone()
        {
            Pos_XYDX1R Parm = new Pos_XYDX1R();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.DX1 = this.DX1;
            Parm.R = this.R;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; DX1 = InitValue; R = InitValue;
        }
    }

    /// <summary>
    /// Five fields, combining DX1, DX and R; Clone and RST list all five.
    /// </summary>
    public class Pos_XYDX1DXR
    {
        public double X = 0;
        public double Y = 0;
        public double DX1 = 0;
        public double DX = 0;
        public double R = 0;
        public Pos_XYDX1DXR() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_XYDX1DXR Clone()
        {
            Pos_XYDX1DXR Parm = new Pos_XYDX1DXR();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.DX1 = this.DX1;
            Parm.DX = this.DX;
            Parm.R = this.R;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; DX1 = InitValue; DX = InitValue; R = InitValue;
        }
    }

    /// <summary>
    /// Eight fields, the largest named set here; RST(-1) sets all eight, including Z, DY and
    /// Splint, to -1.
    /// </summary>
    public class Pos_Limit
    {
        public double X = 0;
        public double Y = 0;
        public double DX1 = 0;
        public double DX = 0;
        public double R = 0;
        public double Z = 0;
        public double DY = 0;
        public double Splint = 0;
        public Pos_Limit() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_Limit Clone()
        {
            Pos_Limit Parm = new Pos_Limit();
            Parm.X = this.X;
            Parm.Y = this.Y;
            Parm.DX1 = this.DX1;
            Parm.DX = this.DX;
            Parm.R = this.R;
            Parm.Z = this.Z;
            Parm.DY = this.DY;
            Parm.Splint = this.Splint;
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="InitValue"></param>
        public void RST(double InitValue)
        {
            X = InitValue; Y = InitValue; DX1 = InitValue; DX = InitValue; R = InitValue; Z = InitValue; DY = InitValue; Splint = InitValue;
        }
    }

    public class Pos_DoubleList
    {
        /// <summary>
        /// Fixed at 12 entries by the initializer, and each new instance gets its own array.
        /// </summary>
        public double[] List = new double[12];
        public Pos_DoubleList() { }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public Pos_DoubleList Clone()
        {
            Pos_DoubleList Parm = new Pos_DoubleList();
            // The loop runs to the new instance's length of 12 and copies values into its fresh
            // array, so the clone never shares this one's array.
            for (int i = 0; i < Parm.List.Length; i++)
            {
                Parm.List[i] = this.List[i];
            }
            return Parm;
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="Value"></param>
        public void RST(double Value)
        {
            // Every entry gets the same value; RST(0) clears all 12.
            for (int i = 0; i < List.Length; i++)
            {
                List[i] = Value;
            }
        }
    }

}

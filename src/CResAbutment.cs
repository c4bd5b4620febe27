using System;
using System.Runtime.Serialization;

namespace IBridge
{
    /// <summary>
    /// Persisted through ISerializable, so every field is written and read by an explicit string
    /// key; a field added to one method but not the other breaks save and reload.
    /// </summary>
    [Serializable()]
    public class CResAbutment : ISerializable
    {
        /// <summary>
        /// Starts false; whatever recalculates the results must set it, since nothing in this class
        /// does.
        /// </summary>
        public bool m_bIsUpToDate;	   // флаг актуальности этого набора результатов 
        /// <summary>
        /// Stored by its enum type; renaming or renumbering EDisplMode members can stop older saved
        /// files from loading.
        /// </summary>
        public EDisplMode m_eDisplMode;    // перемещения или усилия 
        public float m_fKh1;           // h1 - длина подпорной части, стойки, м 
        public float m_fKh2;           // h2 - длина ростверка и фронтальной части, м 
        public float m_fKh3;           // h3 - длина ростверка и тыловой части, м 
        public float m_fZ2;            // z2 - ордината точки Z2, м??? 
        public float m_fA1;            // ордината на низу подпорной части, стойки 
        public float m_fB1;            // а  - ордината на верху подпорной части, обрез ростверка, а == в 
        public float m_fC1;            // с - ордината второго ростверка на стыке ф.части, также низ-т. зем.части 
        public float m_fD1;            // d - ордината на верху первого ростверка на стыке с ростверком лицевой части 
        public float m_fA2;            // ордината на низу фронтальной грани дальнего ростверка
        public float m_fB2;            // а  - ордината на верху фронтальной грани дальнего ростверка, обрез ростверка, а == в 
        public float m_fC2;            // с - ордината второго ростверка на стыке ф.части, также низ-т. зем.части 
        public float m_fD2;            // d - ордината на верху второго ростверка на стыке земляной частью
        public float m_fA3;            // a3 - ордината на низу ближнего ростверка 
        public float m_fB3;            // b3 - ордината на верху ближнего ростверка - отметка грунта перед хвостовой частью
        public float m_fC3;            // с - ордината второго ростверка на стыке ф.части, также низ-т. зем.части 
        public float m_fD3;            // d - ордината на верху второго ростверка на стыке земляной частью
        public float m_fAz;            // az - вершина треугольника забутовки, верх хвостового ростверка- III Rostverk_ZC
        public float m_fBz;            // bz
        public float m_fCz;            // cz - вершина хвостовой части забутовки 
        public float m_fDz;            // dz - верх забутовочного треуг-ка на стыке с лицевой частью забутовки, верх лиц подпорной стенки 
        /// <summary>
        /// Kh2 and Kh3 for each displacement mode: T translation, R rotation and M their
        /// combination, as CAbutment.MCalculate works them out.
        /// </summary>
        public float m_fKh2T;
        public float m_fKh2R;
        public float m_fKh2M;
        public float m_fKh3T;
        public float m_fKh3R;
        public float m_fKh3M;

        /// <summary>
        /// Only the flag is set; every float stays 0 until the results are calculated.
        /// </summary>
        public CResAbutment()
        {
            m_bIsUpToDate = false;
        }

        // конструктор, используемый при десериализации
        public CResAbutment(SerializationInfo info, StreamingContext ctxt)
        {
            // Each key must match the one written in GetObjectData exactly; GetValue throws
            // SerializationException when a key is absent, so a file saved before a field existed
            // will not load.
            m_bIsUpToDate = (bool)info.GetValue("m_bIsUpToDate", typeof(bool));
            // The cast needs the stored value to be an EDisplMode; a file saved with a different
            // enum type fails here.
            m_eDisplMode = (EDisplMode)info.GetValue("m_eDisplMode", typeof(EDisplMode));

            // Reads go by name, not position, so their order need not follow the writes, but the
            // grouping is kept parallel to make a missing key easy to spot.
            m_fKh1 = (float)info.GetValue("m_fKh1", typeof(float));
            m_fKh2 = (float)info.GetValue("m_fKh2", typeof(float));
            m_fKh3 = (float)info.GetValue("m_fKh3", typeof(float));
            m_fZ2 = (float)info.GetValue("m_fZ2", typeof(float));

            m_fA1 = (float)info.GetValue("m_fA1", typeof(float));
            m_fB1 = (float)info.GetValue("m_fB1", typeof(float));
            m_fC1 = (float)info.GetValue("m_fC1", typeof(float));
            m_fD1 = (float)info.GetValue("m_fD1", typeof(float));
            m_fA2 = (float)info.GetValue("m_fA2", typeof(float));
            m_fB2 = (float)info.GetValue("m_fB2", typeof(float));
            m_fC2 = (float)info.GetValue("m_fC2", typeof(float));
            m_fD2 = (float)info.GetValue("m_fD2", typeof(float));
            m_fA3 = (float)info.GetValue("m_fA3", typeof(float));
            m_fB3 = (float)info.GetValue("m_fB3", typeof(float));
            m_fC3 = (float)info.GetValue("m_fC3", typeof(float));
            m_fD3 = (float)info.GetValue("m_fD3", typeof(float));
            m_fAz = (float)info.GetValue("m_fAz", typeof(float));
            m_fBz = (float)info.GetValue("m_fBz", typeof(float));
            m_fCz = (float)info.GetValue("m_fCz", typeof(float));
            m_fDz = (float)info.GetValue("m_fDz", typeof(float));

            m_fKh2T = (float)info.GetValue("m_fKh2T", typeof(float));
            m_fKh2R = (float)info.GetValue("m_fKh2R", typeof(float));
            m_fKh2M = (float)info.GetValue("m_fKh2M", typeof(float));
            m_fKh3T = (float)info.GetValue("m_fKh3T", typeof(float));
            m_fKh3R = (float)info.GetValue("m_fKh3R", typeof(float));
            m_fKh3M = (float)info.GetValue("m_fKh3M", typeof(float));
        }

        // метод необходимо реализовать пользователю (для сериализации)
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Keys here are the file format; renaming one orphans files already saved under the
            // old name.
            info.AddValue("m_bIsUpToDate", m_bIsUpToDate);
            info.AddValue("m_eDisplMode", m_eDisplMode);

            // Floats are stored at single precision, so a reload restores exactly the values
            // written, with no rounding through double.
            info.AddValue("m_fKh1", m_fKh1);
            info.AddValue("m_fKh2", m_fKh2);
            info.AddValue("m_fKh3", m_fKh3);
            info.AddValue("m_fZ2", m_fZ2);

            info.AddValue("m_fA1", m_fA1);
            info.AddValue("m_fB1", m_fB1);
            info.AddValue("m_fC1", m_fC1);
            info.AddValue("m_fD1", m_fD1);
            info.AddValue("m_fA2", m_fA2);
            info.AddValue("m_fB2", m_fB2);
            info.AddValue("m_fC2", m_fC2);
            info.AddValue("m_fD2", m_fD2);
            info.AddValue("m_fA3", m_fA3);
            info.AddValue("m_fB3", m_fB3);
            info.AddValue("m_fC3", m_fC3);
            info.AddValue("m_fD3", m_fD3);
            info.AddValue("m_fAz", m_fAz);
            info.AddValue("m_fBz", m_fBz);
            info.AddValue("m_fCz", m_fCz);
            info.AddValue("m_fDz", m_fDz);

            // Keep this list and the constructor's reads in step whenever a field is added or
            // removed.
            info.AddValue("m_fKh2T", m_fKh2T);
            info.AddValue("m_fKh2R", m_fKh2R);
            info.AddValue("m_fKh2M", m_fKh2M);
            info.AddValue("m_fKh3T", m_fKh3T);
            info.AddValue("m_fKh3R", m_fKh3R);
            info.AddValue("m_fKh3M", m_fKh3M);

        }
    }
}

/*
 * Holds one layer: its soil, its top and bottom levels Zt and Zb, its thickness Hi and a water
 * flag, all saved and restored by name through ISerializable.
 */
using System;
using System.Runtime.Serialization;

namespace IBridge
{
    [Serializable]
    public class CLayer : ISerializable
    {
        public CSoil m_oSoil;					//[-]
        public float m_fHi;						//[m]
        public float m_fZt;						//[m]
        public float m_fZb;						//[m]
        public bool m_bWater;					//[-]

        /// <summary>
        /// Leaves the levels and thickness at 0 and the water flag false.
        /// </summary>
        public CLayer()
        {
            m_oSoil = new CSoil();
        }

        /// <summary>
        /// Hi is derived here as Zb - Zt. For example, Zt = 1.5 and Zb = 4.0 give 2.5. Hi is not
        /// recomputed if Zt or Zb change later.
        /// </summary>
        public CLayer( CSoil oSoil, float fZt, float fZb, bool bWater )
        {
            m_oSoil = oSoil;
            m_fZt = fZt;
            m_fZb = fZb;
            m_bWater = bWater;
            m_fHi = m_fZb - m_fZt;
        }


        #region serializace
        public CLayer( SerializationInfo info, StreamingContext ctxt )
        {
            m_oSoil = (CSoil)info.GetValue( "m_oSoil", typeof( CSoil ) );
            m_fHi = (float)info.GetValue( "m_fHi", typeof( float ) );
            m_fZt = (float)info.GetValue( "m_fZt", typeof( float ) );
            m_fZb = (float)info.GetValue( "m_fZb", typeof( float ) );
            m_bWater = (bool)info.GetValue( "m_bWater", typeof( bool ) );
        }


        public void GetObjectData( SerializationInfo info, StreamingContext ctxt )
        {
            info.AddValue( "m_oSoil", m_oSoil );
            info.AddValue( "m_fHi", m_fHi );
            info.AddValue( "m_fZt", m_fZt );
            info.AddValue( "m_fZb", m_fZb );
            info.AddValue( "m_bWater", m_bWater );
        }
        #endregion

    }
}

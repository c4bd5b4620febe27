/*
 * Stores calculation results as named lists of floats, plus two single values and a flag telling
 * whether they are current, and saves and restores them by key through ISerializable. The default
 * constructor creates every list empty, so items can be appended without null checks. The
 * deserialization constructor instead takes whichever list objects were stored. Keys are read and
 * written in the same order, with m_afWz right after m_afN rather than in declaration order; this
 * does not matter because lookup is by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace IBridge {
    [Serializable]
    public class CResFooting : ISerializable
    {
        #region Promenne
        /// <summary>
        /// Starts false in the default constructor and is saved with the lists, so restored results
        /// keep the state they had.
        /// </summary>
        public bool m_bIsUpToDate;
        /// <summary>
        /// Nothing in this class checks that the lists have equal lengths, so code that indexes
        /// several of them together must keep them in step.
        /// </summary>
        public List<float> m_afK;			//[]
        public List<float> m_afL;			//[m]
        public List<float> m_afM;			//[m]
        public List<float> m_afN;			//[m]
        public List<float> m_afP;			//[m]
        public List<float> m_afQ;			//[m]
        public List<float> m_afR;			//[m2]
        public List<float> m_afS;			//[m3]
        public List<float> m_afT;			//[-]
        public List<float> m_afU;			//[-]
        public List<float> m_afWz;			//[-]
        public List<float> m_afWx;			//[-]
        public List<float> m_afKz;			//[-]
        public List<float> m_afKx;			//[-]
        public List<float> m_afHs;			//[MN/m3]
        public List<float> m_afZrt;			//[m]
        public List<float> m_afZrb;			//[m]
        public List<float> m_afUrtz;		//[m]
        public List<float> m_afUrbz;		//[m]
        public List<float> m_afUrtx;		//[m]
        public List<float> m_afUrbx;		//[m]
        public List<float> m_afKzi;			//[m]
        public List<float> m_afKxi;			//[m]
        /// <summary>
        /// These two are single values rather than lists, and the default constructor leaves them
        /// at 0.
        /// </summary>
        public float m_fKzs;				//[m]
        public float m_fKxs;				//[m]
        #endregion

        #region Konstruktory a serializace
        /// <summary>
        /// Creates all 23 lists empty but leaves m_fKzs and m_fKxs at 0.
        /// </summary>
        public CResFooting()
        {
            m_bIsUpToDate = false;
            m_afK = new List<float>();
            m_afL = new List<float>();
            m_afM = new List<float>();
            m_afN = new List<float>();
            m_afWz = new List<float>();
            m_afP = new List<float>();
            m_afQ = new List<float>();
            m_afR = new List<float>();
            m_afS = new List<float>();
            m_afT = new List<float>();
            m_afU = new List<float>();
            m_afWx = new List<float>();
            m_afKz = new List<float>();
            m_afKx = new List<float>();
            m_afHs = new List<float>();
            m_afZrt = new List<float>();
            m_afZrb = new List<float>();
            m_afUrtz = new List<float>();
            m_afUrbz = new List<float>();
            m_afUrtx = new List<float>();
            m_afUrbx = new List<float>();
            m_afKzi = new List<float>();
            m_afKxi = new List<float>();
        }


        #region Serializace
        /// <summary>
        /// Every key must exist in the stored data, or SerializationInfo.GetValue throws
        /// SerializationException. Adding a field therefore makes data stored without that key
        /// unreadable unless this constructor is changed to tolerate its absence.
        /// </summary>
        public CResFooting( SerializationInfo info, StreamingContext ctxt )
        {
            m_bIsUpToDate = (bool)info.GetValue( "m_bIsUpToDate", typeof( bool ) );
            m_afK = (List<float>)info.GetValue( "m_afK", typeof( List<float> ) );
            m_afL = (List<float>)info.GetValue( "m_afL", typeof( List<float> ) );
            m_afM = (List<float>)info.GetValue( "m_afM", typeof( List<float> ) );
            m_afN = (List<float>)info.GetValue( "m_afN", typeof( List<float> ) );
            m_afWz = (List<float>)info.GetValue( "m_afWz", typeof( List<float> ) );
            m_afP = (List<float>)info.GetValue( "m_afP", typeof( List<float> ) );
            m_afQ = (List<float>)info.GetValue( "m_afQ", typeof( List<float> ) );
            m_afR = (List<float>)info.GetValue( "m_afR", typeof( List<float> ) );
            m_afS = (List<float>)info.GetValue( "m_afS", typeof( List<float> ) );
            m_afT = (List<float>)info.GetValue( "m_afT", typeof( List<float> ) );
            m_afU = (List<float>)info.GetValue( "m_afU", typeof( List<float> ) );
            m_afWx = (List<float>)info.GetValue( "m_afWx", typeof( List<float> ) );
            m_afKz = (List<float>)info.GetValue( "m_afKz", typeof( List<float> ) );
            m_afKx = (List<float>)info.GetValue( "m_afKx", typeof( List<float> ) );
            m_afHs = (List<float>)info.GetValue( "m_afHs", typeof( List<float> ) );
            m_afZrt = (List<float>)info.GetValue( "m_afZrt", typeof( List<float> ) );
            m_afZrb = (List<float>)info.GetValue( "m_afZrb", typeof( List<float> ) );
            m_afUrtz = (List<float>)info.GetValue( "m_afUrtz", typeof( List<float> ) );
            m_afUrbz = (List<float>)info.GetValue( "m_afUrbz", typeof( List<float> ) );
            m_afUrtx = (List<float>)info.GetValue( "m_afUrtx", typeof( List<float> ) );
            m_afUrbx = (List<float>)info.GetValue( "m_afUrbx", typeof( List<float> ) );
            m_afKzi = (List<float>)info.GetValue( "m_afKzi", typeof( List<float> ) );
            m_afKxi = (List<float>)info.GetValue( "m_afKxi", typeof( List<float> ) );
            m_fKzs = (float)info.GetValue( "m_fKzs", typeof( float ) );
            m_fKxs = (float)info.GetValue( "m_fKxs", typeof( float ) );
        }


        /// <summary>
        /// Writes each list as a whole object under the same key the constructor reads, so a key
        /// renamed in one method must be renamed in the other.
        /// </summary>
        public void GetObjectData( SerializationInfo info, StreamingContext ctxt )
        {
            info.AddValue( "m_bIsUpToDate", m_bIsUpToDate );
            info.AddValue( "m_afK", m_afK );
            info.AddValue( "m_afL", m_afL );
            info.AddValue( "m_afM", m_afM );
            info.AddValue( "m_afN", m_afN );
            info.AddValue( "m_afWz", m_afWz );
            info.AddValue( "m_afP", m_afP );
            info.AddValue( "m_afQ", m_afQ );
            info.AddValue( "m_afR", m_afR );
            info.AddValue( "m_afS", m_afS );
            info.AddValue( "m_afT", m_afT );
            info.AddValue( "m_afU", m_afU );
            info.AddValue( "m_afWx", m_afWx );
            info.AddValue( "m_afKz", m_afKz );
            info.AddValue( "m_afKx", m_afKx );
            info.AddValue( "m_afHs", m_afHs );
            info.AddValue( "m_afZrt", m_afZrt );
            info.AddValue( "m_afZrb", m_afZrb );
            info.AddValue( "m_afUrtz", m_afUrtz );
            info.AddValue( "m_afUrbz", m_afUrbz );
            info.AddValue( "m_afUrtx", m_afUrtx );
            info.AddValue( "m_afUrbx", m_afUrbx );
            info.AddValue( "m_afKzi", m_afKzi );
            info.AddValue( "m_afKxi", m_afKxi );
            info.AddValue( "m_fKzs", m_fKzs );
            info.AddValue( "m_fKxs", m_fKxs );
        }
        #endregion
        #endregion


    }
}

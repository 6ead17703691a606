/*
 * Backs a member list grid that reads its cells on demand from a paged DataTable. Paging events
 * store the new page index and reload the list. Cell reads map grid columns to table columns
 * through each column's Tag. Check box clicks and pushed values toggle a CheckBox column in the
 * same table. Activation registers the F2 and F3 hot keys, and a card read is passed to the search
 * control as typed card input.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JaldaLio.Common;
using HotKey = JaldaLio.Common.HotKey;
using JaldaLio.Controls;
using JaldaLio.CysaLix.BLL;
using DevComponents.DotNetBar;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        private void pager_List_EventPaging(EventPagingArg e)
        {
            // The pager's page index is stored first, then the list is reloaded and the grid
            // repainted.
            this.m_pageIndex = e.PageIndex;
            this.RefreshList();
            this.dataGridView_List.Refresh();
        }

        private void MemberList_Activated(object sender, EventArgs e)
        {
            // This runs on every activation, binding F2 and F3 with no modifiers to ids 1020 and
            // 1030 on this window's handle.
            base.AddHotKey(this.Handle, 1020, HotKey.KeyModifiers.None, Keys.F2);
            base.AddHotKey(this.Handle, 1030, HotKey.KeyModifiers.None, Keys.F3);
        }

        public void ic_ICCardReaded( string cardID )
        {
            // The card number is put in the search box and then handled as though it had been
            // keyed in.
            this.searchMemberControl.txtCardNumber.Text = cardID;
            this.searchMemberControl.CardInputKeyDown();
        }

        private void dataGridView_List_CellValueNeeded( object sender, DataGridViewCellValueEventArgs e )
        {
            try
            {
                if ( this.dataTable != null )
                {
                    if ( this.dataTable.Rows.Count != 0 )
                    {
                        int columnIndex = e.ColumnIndex;
                        int rowIndex = e.RowIndex;
                        // Grid rows index the table's rows directly, so the grid must not show
                        // more rows than dataTable holds.
                        DataRow dataRow = this.dataTable.Rows[ rowIndex ];
                        if ( dataRow == null )
                        {
                            return;
                        }
                        // Each grid column's Tag holds the name of the table column it shows.
                        string columnName = ( string )this.dataGridView_List.Columns[ columnIndex ].Tag;

                        if ( this.dataTable.Columns.Contains( columnName ) )
                        {
                            // The overcount value is not read from the table but computed for each
                            // cell from the row's CardID.
                            if ( columnName.ToLower() == "overcount" )
                            {
                                e.Value = new CardByCount().GetCountNumber( dataRow[ "CardID" ].ToString() );
                                return;
                            }
                            e.Value = dataRow[ columnName ];
                            return;
                        }
                        // A memname column has no table column of its own and shows the Name
                        // field.
                        if ( columnName.ToString().ToLower() == "memname" )
                        {
                            e.Value = dataRow[ "Name" ];
                        }
                    }
                }
            }
            catch ( Exception exception )
            {
                throw exception;
            }
        }

        private void dataGridView_List_CellContentClick( object sender, DataGridViewCellEventArgs e )
        {
            // Only clicks in the check box column, column 0, are handled.
            if ( e.ColumnIndex != 0 )
            {
                return;
            }
            int rowIndex = e.RowIndex;
            DataRow dataRow = this.dataTable.Rows[ rowIndex ];
            if ( ( bool )dataRow[ "CheckBox" ] )
            {
                dataRow[ "CheckBox" ] = false;
            }
            else
            {
                dataRow[ "CheckBox" ] = true;
            }
            // Invalidating makes the grid read the flipped value back through CellValueNeeded.
            this.dataGridView_List.Invalidate();
        }

        private void dataGridView_List_CellValuePushed( object sender, DataGridViewCellValueEventArgs e )
        {
            // In virtual mode a tick set on a cell of column 0 (the link labels' select all and
            // invert) is kept in dataTable, where the grid reads it back.
            if ( e.ColumnIndex == 0 )
            {
                this.dataTable.Rows[ e.RowIndex ][ "CheckBox" ] = e.Value;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}

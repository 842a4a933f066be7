// mm3_recompiled — source file 0207D454
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ARM9 function at 0x0207D454.
        /// </summary>
        public static void FUN_0207D454(RecompContext ctx)
        {
            // Records entry at 34067540, which is 0x0207D454, the address in the method name.
            // Every resume and return address below is also in this range and matches the hex
            // suffix of a label; for example, 34067558 is 0x0207D466, label continue_at_0207D466.
            Recomp.NoteEntry(34067540u);

            // This is the return address this method's caller supplied in R14, with bit 0 cleared.
            // The epilogue at the end compares the popped return address against it to tell a
            // plain return from a jump that must be dispatched. It is also handed to TailJump.
            uint callerReturn = ctx.R14 & ~1u;
            // When a resume is pending, each resumable address is offered to TakePendingResume in
            // turn. The first one accepted jumps straight to its label, which skips the prologue,
            // because the saved registers and the frame already exist. If none is accepted,
            // execution falls through to the normal entry path below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34067558u)) goto continue_at_0207D466;
                if (Recomp.TakePendingResume(34067596u)) goto continue_at_0207D48C;
                if (Recomp.TakePendingResume(34067618u)) goto continue_at_0207D4A2;
                if (Recomp.TakePendingResume(34067628u)) goto continue_at_0207D4AC;
                if (Recomp.TakePendingResume(34067630u)) goto continue_at_0207D4AE;
                if (Recomp.TakePendingResume(34067634u)) goto continue_at_0207D4B2;
                if (Recomp.TakePendingResume(34067640u)) goto continue_at_0207D4B8;
                if (Recomp.TakePendingResume(34067682u)) goto continue_at_0207D4E2;
                if (Recomp.TakePendingResume(34067708u)) goto continue_at_0207D4FC;
                if (Recomp.TakePendingResume(34067724u)) goto continue_at_0207D50C;
                if (Recomp.TakePendingResume(34067726u)) goto continue_at_0207D50E;
                if (Recomp.TakePendingResume(34067764u)) goto continue_at_0207D534;
                if (Recomp.TakePendingResume(34067782u)) goto continue_at_0207D546;
                if (Recomp.TakePendingResume(34067798u)) goto continue_at_0207D556;
                if (Recomp.TakePendingResume(34067834u)) goto continue_at_0207D57A;
                if (Recomp.TakePendingResume(34067844u)) goto continue_at_0207D584;
                if (Recomp.TakePendingResume(34067860u)) goto continue_at_0207D594;
                if (Recomp.TakePendingResume(34067874u)) goto continue_at_0207D5A2;
                if (Recomp.TakePendingResume(34067878u)) goto continue_at_0207D5A6;
                if (Recomp.TakePendingResume(34067922u)) goto continue_at_0207D5D2;
                if (Recomp.TakePendingResume(34067934u)) goto continue_at_0207D5DE;
                if (Recomp.TakePendingResume(34067944u)) goto continue_at_0207D5E8;
                if (Recomp.TakePendingResume(34067950u)) goto continue_at_0207D5EE;
                if (Recomp.TakePendingResume(34067954u)) goto continue_at_0207D5F2;
                if (Recomp.TakePendingResume(34067956u)) goto continue_at_0207D5F4;
                if (Recomp.TakePendingResume(34067962u)) goto continue_at_0207D5FA;
                if (Recomp.TakePendingResume(34067998u)) goto continue_at_0207D61E;
                if (Recomp.TakePendingResume(34068026u)) goto continue_at_0207D63A;
                if (Recomp.TakePendingResume(34068062u)) goto continue_at_0207D65E;
                if (Recomp.TakePendingResume(34068084u)) goto continue_at_0207D674;
                if (Recomp.TakePendingResume(34068086u)) goto continue_at_0207D676;
                if (Recomp.TakePendingResume(34068104u)) goto continue_at_0207D688;
                if (Recomp.TakePendingResume(34068134u)) goto continue_at_0207D6A6;
                if (Recomp.TakePendingResume(34068136u)) goto continue_at_0207D6A8;
                if (Recomp.TakePendingResume(34068158u)) goto continue_at_0207D6BE;
                if (Recomp.TakePendingResume(34068162u)) goto continue_at_0207D6C2;
                if (Recomp.TakePendingResume(34068192u)) goto continue_at_0207D6E0;
                if (Recomp.TakePendingResume(34068200u)) goto continue_at_0207D6E8;
                if (Recomp.TakePendingResume(34068218u)) goto continue_at_0207D6FA;
                if (Recomp.TakePendingResume(34068220u)) goto continue_at_0207D6FC;
                if (Recomp.TakePendingResume(34068226u)) goto continue_at_0207D702;
                if (Recomp.TakePendingResume(34068258u)) goto continue_at_0207D722;
                if (Recomp.TakePendingResume(34068328u)) goto continue_at_0207D768;
                if (Recomp.TakePendingResume(34068338u)) goto continue_at_0207D772;
                if (Recomp.TakePendingResume(34068342u)) goto continue_at_0207D776;
                if (Recomp.TakePendingResume(34068388u)) goto continue_at_0207D7A4;
                if (Recomp.TakePendingResume(34068392u)) goto continue_at_0207D7A8;
                if (Recomp.TakePendingResume(34068394u)) goto continue_at_0207D7AA;
                if (Recomp.TakePendingResume(34068410u)) goto continue_at_0207D7BA;
                if (Recomp.TakePendingResume(34068434u)) goto continue_at_0207D7D2;
                if (Recomp.TakePendingResume(34068442u)) goto continue_at_0207D7DA;
                if (Recomp.TakePendingResume(34068450u)) goto continue_at_0207D7E2;
                if (Recomp.TakePendingResume(34068458u)) goto continue_at_0207D7EA;
                if (Recomp.TakePendingResume(34068472u)) goto continue_at_0207D7F8;
                if (Recomp.TakePendingResume(34068474u)) goto continue_at_0207D7FA;
                if (Recomp.TakePendingResume(34068478u)) goto continue_at_0207D7FE;
                if (Recomp.TakePendingResume(34068534u)) goto continue_at_0207D836;
                if (Recomp.TakePendingResume(34068542u)) goto continue_at_0207D83E;
                if (Recomp.TakePendingResume(34068554u)) goto continue_at_0207D84A;
                if (Recomp.TakePendingResume(34068578u)) goto continue_at_0207D862;
                if (Recomp.TakePendingResume(34068582u)) goto continue_at_0207D866;
                if (Recomp.TakePendingResume(34068586u)) goto continue_at_0207D86A;
                if (Recomp.TakePendingResume(34068588u)) goto continue_at_0207D86C;
                if (Recomp.TakePendingResume(34068592u)) goto continue_at_0207D870;
                if (Recomp.TakePendingResume(34068594u)) goto continue_at_0207D872;
                if (Recomp.TakePendingResume(34068602u)) goto continue_at_0207D87A;
                if (Recomp.TakePendingResume(34068606u)) goto continue_at_0207D87E;
                if (Recomp.TakePendingResume(34068610u)) goto continue_at_0207D882;
                if (Recomp.TakePendingResume(34068620u)) goto continue_at_0207D88C;
                if (Recomp.TakePendingResume(34068622u)) goto continue_at_0207D88E;
                if (Recomp.TakePendingResume(34068642u)) goto continue_at_0207D8A2;
                if (Recomp.TakePendingResume(34068652u)) goto continue_at_0207D8AC;
                if (Recomp.TakePendingResume(34068664u)) goto continue_at_0207D8B8;
                if (Recomp.TakePendingResume(34068676u)) goto continue_at_0207D8C4;
                if (Recomp.TakePendingResume(34068702u)) goto continue_at_0207D8DE;
                if (Recomp.TakePendingResume(34068736u)) goto continue_at_0207D900;
                if (Recomp.TakePendingResume(34068764u)) goto continue_at_0207D91C;
                if (Recomp.TakePendingResume(34068774u)) goto continue_at_0207D926;
                if (Recomp.TakePendingResume(34068776u)) goto continue_at_0207D928;
                if (Recomp.TakePendingResume(34068796u)) goto continue_at_0207D93C;
                if (Recomp.TakePendingResume(34068800u)) goto continue_at_0207D940;
                if (Recomp.TakePendingResume(34068830u)) goto continue_at_0207D95E;
                if (Recomp.TakePendingResume(34068846u)) goto continue_at_0207D96E;
                if (Recomp.TakePendingResume(34068850u)) goto continue_at_0207D972;
                if (Recomp.TakePendingResume(34068854u)) goto continue_at_0207D976;
                if (Recomp.TakePendingResume(34068858u)) goto continue_at_0207D97A;
                if (Recomp.TakePendingResume(34068862u)) goto continue_at_0207D97E;
                if (Recomp.TakePendingResume(34068868u)) goto continue_at_0207D984;
                if (Recomp.TakePendingResume(34068884u)) goto continue_at_0207D994;
                if (Recomp.TakePendingResume(34068900u)) goto continue_at_0207D9A4;
                if (Recomp.TakePendingResume(34068906u)) goto continue_at_0207D9AA;
                if (Recomp.TakePendingResume(34068910u)) goto continue_at_0207D9AE;
                if (Recomp.TakePendingResume(34068922u)) goto continue_at_0207D9BA;
                if (Recomp.TakePendingResume(34068926u)) goto continue_at_0207D9BE;
                if (Recomp.TakePendingResume(34068930u)) goto continue_at_0207D9C2;
                if (Recomp.TakePendingResume(34068934u)) goto continue_at_0207D9C6;
                if (Recomp.TakePendingResume(34068940u)) goto continue_at_0207D9CC;
                if (Recomp.TakePendingResume(34068960u)) goto continue_at_0207D9E0;
                if (Recomp.TakePendingResume(34068972u)) goto continue_at_0207D9EC;
                if (Recomp.TakePendingResume(34068978u)) goto continue_at_0207D9F2;
                if (Recomp.TakePendingResume(34068994u)) goto continue_at_0207DA02;
                if (Recomp.TakePendingResume(34069006u)) goto continue_at_0207DA0E;
                if (Recomp.TakePendingResume(34069030u)) goto continue_at_0207DA26;
                if (Recomp.TakePendingResume(34069040u)) goto continue_at_0207DA30;
                if (Recomp.TakePendingResume(34069044u)) goto continue_at_0207DA34;
                if (Recomp.TakePendingResume(34069060u)) goto continue_at_0207DA44;
                if (Recomp.TakePendingResume(34069074u)) goto continue_at_0207DA52;
                if (Recomp.TakePendingResume(34069076u)) goto continue_at_0207DA54;
                if (Recomp.TakePendingResume(34069092u)) goto continue_at_0207DA64;
                if (Recomp.TakePendingResume(34069112u)) goto continue_at_0207DA78;
                if (Recomp.TakePendingResume(34069118u)) goto continue_at_0207DA7E;
                if (Recomp.TakePendingResume(34069126u)) goto continue_at_0207DA86;
                if (Recomp.TakePendingResume(34069136u)) goto continue_at_0207DA90;
                if (Recomp.TakePendingResume(34069138u)) goto continue_at_0207DA92;
                if (Recomp.TakePendingResume(34069144u)) goto continue_at_0207DA98;
                if (Recomp.TakePendingResume(34069146u)) goto continue_at_0207DA9A;
                if (Recomp.TakePendingResume(34069152u)) goto continue_at_0207DAA0;
                if (Recomp.TakePendingResume(34069208u)) goto continue_at_0207DAD8;
                if (Recomp.TakePendingResume(34069210u)) goto continue_at_0207DADA;
                if (Recomp.TakePendingResume(34069214u)) goto continue_at_0207DADE;
                if (Recomp.TakePendingResume(34069226u)) goto continue_at_0207DAEA;
                if (Recomp.TakePendingResume(34069228u)) goto continue_at_0207DAEC;
                if (Recomp.TakePendingResume(34069234u)) goto continue_at_0207DAF2;
                if (Recomp.TakePendingResume(34069248u)) goto continue_at_0207DB00;
                if (Recomp.TakePendingResume(34069268u)) goto continue_at_0207DB14;
                if (Recomp.TakePendingResume(34069274u)) goto continue_at_0207DB1A;
                if (Recomp.TakePendingResume(34069282u)) goto continue_at_0207DB22;
                if (Recomp.TakePendingResume(34069290u)) goto continue_at_0207DB2A;
                if (Recomp.TakePendingResume(34069292u)) goto continue_at_0207DB2C;
                if (Recomp.TakePendingResume(34069298u)) goto continue_at_0207DB32;
                if (Recomp.TakePendingResume(34069300u)) goto continue_at_0207DB34;
                if (Recomp.TakePendingResume(34069316u)) goto continue_at_0207DB44;
                if (Recomp.TakePendingResume(34069336u)) goto continue_at_0207DB58;
                if (Recomp.TakePendingResume(34069366u)) goto continue_at_0207DB76;
                if (Recomp.TakePendingResume(34069390u)) goto continue_at_0207DB8E;
                if (Recomp.TakePendingResume(34069400u)) goto continue_at_0207DB98;
                if (Recomp.TakePendingResume(34069402u)) goto continue_at_0207DB9A;
                if (Recomp.TakePendingResume(34069406u)) goto continue_at_0207DB9E;
                if (Recomp.TakePendingResume(34069420u)) goto continue_at_0207DBAC;
                if (Recomp.TakePendingResume(34069434u)) goto continue_at_0207DBBA;
                if (Recomp.TakePendingResume(34069446u)) goto continue_at_0207DBC6;
                if (Recomp.TakePendingResume(34069456u)) goto continue_at_0207DBD0;
                if (Recomp.TakePendingResume(34069458u)) goto continue_at_0207DBD2;
                if (Recomp.TakePendingResume(34069462u)) goto continue_at_0207DBD6;
                if (Recomp.TakePendingResume(34069478u)) goto continue_at_0207DBE6;
                if (Recomp.TakePendingResume(34069496u)) goto continue_at_0207DBF8;
                if (Recomp.TakePendingResume(34069524u)) goto continue_at_0207DC14;
                if (Recomp.TakePendingResume(34069550u)) goto continue_at_0207DC2E;
                if (Recomp.TakePendingResume(34069560u)) goto continue_at_0207DC38;
                if (Recomp.TakePendingResume(34069568u)) goto continue_at_0207DC40;
            }

            // The entry block is charged for its fetches before any of its work. NoteBlock and
            // HandleEvents then let scheduled events run once the cycle count reaches
            // Scheduler.NextEvent. The same NoteBlock and HandleEvents pair is repeated at each
            // loop head further down.
            Scheduler.Cycles += CPUTiming.FetchCycles(34067520u, 6, true) + CPUTiming.FetchCycles(34067552u, 2, true);
            Recomp.NoteBlock(ctx, 34067540u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067540u);
            {
                // Pushes R4 to R7 and R14 as five ascending words starting 20 bytes below SP, so
                // R14 ends up at SP-4. The epilogue reads them back in the same order from the
                // same place. SequentialSaving takes off the cycle amount that CPUTiming reports
                // for a five-word sequential write.
                uint tmp = ctx.R13 - 20u;
                Memory.Write32(tmp, ctx.R4);
                Memory.Write32(tmp + 4u, ctx.R5);
                Memory.Write32(tmp + 8u, ctx.R6);
                Memory.Write32(tmp + 12u, ctx.R7);
                Memory.Write32(tmp + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 5, true);
            }
            // SP drops by 20 for the saved registers and then by 100 for a local frame. The frame
            // holds the saved R1 at SP+0, spill words at SP+4 to SP+28, result buffers at SP+32 to
            // SP+64, and a 20-byte copy at SP+80 to SP+99. The epilogue adds the 100 and the 20
            // back in the reverse order.
            ctx.R13 = ctx.R13 - 20u;
            ctx.R13 = ctx.R13 - 100u;
            // Each ReadWordCycles charge comes before a fixed constant is placed in a register. R7
            // = 35276912 holds a word that later serves as an entry count and a loop bound. R6 =
            // 35250688 holds a word that serves as the base for 48-byte entries. R4 = 35276784 is
            // a block written at offsets 0 to 120.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068344u);
            ctx.R7 = 35276912u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068348u);
            ctx.R6 = 35250688u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068352u);
            ctx.R4 = 35276784u;
            // The incoming R1 is kept at SP+0 because R1 is overwritten long before it is needed.
            // Three cases read it back at 568, 913 and 1793. A zero there stores 0 into the
            // current entry's +32 word; any nonzero value stores the word at block+48 plus one.
            Memory.Write32(ctx.R13, ctx.R1);
            {
                // This is a compare of R0 with 12. All four flags are set, but only C and Z decide
                // the next branch. The subtraction result itself is thrown away, so R0 still holds
                // the selector.
                uint lhs = ctx.R0;
                uint rhs = 12u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            // C clear or Z set means R0 is 12 or less as an unsigned value, so selectors 0 to 12
            // reach the jump table. Anything larger goes straight to the epilogue at 0x0207DC40.
            // The compare is unsigned, so a negative R0 such as 0xFFFFFFFF counts as huge and also
            // exits, for example.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067558u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34067552u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
                goto continue_at_0207DC40;
            }
        continue_at_0207D466:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067552u, 6, true);
            {
                // Doubling the selector turns it into a byte offset for a table of halfword
                // entries. Only V is refreshed here, because the flags set by the compare are not
                // read again before they are overwritten at 231.
                uint lhs = ctx.R0;
                uint rhs = ctx.R0;
                uint result = lhs + rhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            // The table entry is read from 34067564 + 2n + 6, that is 34067570 + 2n. For n = 3
            // that is the halfword at 34067576. The table contents are read from memory and are
            // not held in this code.
            ctx.R0 = ctx.R0 + 34067564u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // Shifting left 16 and then arithmetic-right 16 sign-extends the halfword. This lets a
            // table entry hold a negative offset. C takes bit 15 of the shifted value, as the ARM
            // shifter would.
            ctx.R0 = ctx.R0 << 16;
            {
                uint result = (uint)((int)ctx.R0 >> 16);
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = result;
            }
            {
                // The target is 34067572 plus the signed offset. The JumpCycles charge is made
                // before dispatch. There are 13 case labels for the 13 selectors 0 to 12, but
                // which selector reaches which label depends on the table data.
                uint jumpAddress = 34067572u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddress, true);
                switch (jumpAddress & ~1u)
                {
                case 34067596u:
                    goto continue_at_0207D48C;
                case 34067944u:
                    goto continue_at_0207D5E8;
                case 34067956u:
                    goto continue_at_0207D5F4;
                case 34068226u:
                    goto continue_at_0207D702;
                case 34068594u:
                    goto continue_at_0207D872;
                case 34068602u:
                    goto continue_at_0207D87A;
                case 34068622u:
                    goto continue_at_0207D88E;
                case 34068868u:
                    goto continue_at_0207D984;
                case 34068910u:
                    goto continue_at_0207D9AE;
                case 34069076u:
                    goto continue_at_0207DA54;
                case 34069234u:
                    goto continue_at_0207DAF2;
                case 34069560u:
                    goto continue_at_0207DC38;
                case 34069568u:
                    goto continue_at_0207DC40;
                }
                // Any computed target outside the 13 known labels raises SwitchError. The error
                // carries the method name, the address of the jump instruction and the bad target,
                // and control does not continue.
                throw Recomp.SwitchError("FUN_0207D454", 34067568u, jumpAddress);
            }
        continue_at_0207D48C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067584u, 10, true) + CPUTiming.FetchCycles(34067616u, 1, true);
            // For this case, block+72 is set to 21, the block's first byte is cleared, and the
            // word at 35276912 (R7) is zeroed. Block+108 is set to 2, which later selects entry 2,
            // at offset 2*48 = 96, of the 48-byte entries.
            ctx.R0 = 21u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.R2 = 0u;
            Memory.Write8(ctx.R4, (byte)ctx.R2);
            Memory.Write32(ctx.R7, ctx.R2);
            ctx.R0 = 2u;
            Memory.Write32(ctx.R4 + 108u, ctx.R0);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068356u);
            // R3 points at a signed-byte array at 35256324. R0 = 2 - 3 wraps to 0xFFFFFFFF, the -1
            // marker that each byte is compared with. R5 = 0 starts the scan and R2 = 0 is the
            // result flag.
            ctx.R3 = 35256324u;
            ctx.R0 = ctx.R0 - 3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067630u, true);
            goto continue_at_0207D4AE;
        continue_at_0207D4A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067616u, 3, true);
            Recomp.NoteBlock(ctx, 34067618u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067618u);
            // The byte is sign-extended, so 0xFF reads as -1 and matches R0. A match moves on to
            // the next byte at 0x0207D4AC. The first byte that is not -1 sets R2 to 1 and leaves
            // the scan early.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R5);
            ctx.Z = ctx.R1 == ctx.R0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067628u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34067616u, 2, true);
                ctx.R2 = ctx.R2 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34067634u, true);
                goto continue_at_0207D4B2;
            }
        continue_at_0207D4AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067616u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
        continue_at_0207D4AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067616u, 2, true);
            {
                // The scan continues while R5 is less than 3 as a signed value (N differs from V).
                // So only bytes 0 to 2 are examined. If all three are -1, R2 stays 0 and control
                // falls into 0x0207D4B2.
                uint lhs = ctx.R5;
                uint rhs = 3u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067618u, true);
                goto continue_at_0207D4A2;
            }
        continue_at_0207D4B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067616u, 3, true);
            // R7 = 0 - 1 wraps to 0xFFFFFFFF, the fill value for the first table. R5 = 0 is the
            // fill value for the second. Overwriting R7 here is why the entry count at 35276912 is
            // later reached through freshly loaded constants rather than through R7.
            ctx.R3 = 0u;
            ctx.R7 = ctx.R3 - 1u;
            ctx.R5 = ctx.R3;
        continue_at_0207D4B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067616u, 4, true) + CPUTiming.FetchCycles(34067648u, 5, true);
            Recomp.NoteBlock(ctx, 34067640u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067640u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068360u);
            ctx.R6 = 35276936u;
            ctx.R1 = ctx.R3 << 2;
            Memory.Write32(ctx.R6 + ctx.R1, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068364u);
            ctx.R6 = 35276984u;
            ctx.R3 = ctx.R3 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068348u);
            ctx.R0 = 35250688u;
            Memory.Write32(ctx.R6 + ctx.R1, ctx.R5);
            {
                uint lhs = ctx.R3;
                uint rhs = 12u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            // The loop runs while R3 < 12 as a signed value, so it makes exactly 12 passes and
            // covers words 0 to 11 of both tables. R0 is set to 35250688 on every pass and is
            // still that value when the loop exits.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067640u, true);
                goto continue_at_0207D4B8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34067648u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068344u);
            ctx.R6 = 35276912u;
            // R2 is the flag from the first scan. Nonzero means at least one of bytes 0 to 2 at
            // 35256324 was not -1, and control goes to 0x0207D4FC. Zero stays on the path that
            // fills four fixed table slots.
            ctx.Z = ctx.R2 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067708u, true);
                goto continue_at_0207D4FC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34067648u, 8, true) + CPUTiming.FetchCycles(34067680u, 1, true);
            // In this path block+120 gets 48 (the other path writes 47). R0 becomes the word at
            // 35250688 plus 96, which is entry 2 of the 48-byte entries. R1 = 1 and R2 = 61
            // complete the arguments for FUN_0206BF14.
            ctx.R1 = 48u;
            Memory.Write32(ctx.R4 + 120u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 1u;
            {
                uint lhs = ctx.R0;
                uint rhs = 96u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.R2 = 61u;
            ctx.N = false;
            ctx.Z = false;
            // R4 is overwritten with 1 here and serves only as a constant afterwards. The block
            // base that R4 held is not used again in this path until 0x0207D584 loads it into R5,
            // so any edit that keeps using R4 as the block base after this point would write to
            // the wrong place.
            ctx.R4 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            // R14 receives the call site plus one. Bit 0 set marks a Thumb return, and the even
            // part, 34067682, is both the resume key and the label that follows the call. Every
            // call below follows this pattern.
            ctx.R14 = 34067683u;
            Recomp.PushActiveCall(34067682u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, TryResumeAt decides whether it stops here.
            // If it does not, this method returns at once, without the epilogue, so the unwind
            // keeps going outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067682u)) return;
        continue_at_0207D4E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067680u, 13, true);
            // R6 is 35276912, so +24 is 35276936 (table A word 0) and +72 is 35276984 (table B
            // word 0). This writes A[0..3] = 20, 21, 22, 23 and B[0..3] = 1, the constant left in
            // R4. The 12 slots were first reset to -1 and 0 at 0x0207D4B8.
            ctx.R0 = 20u;
            Memory.Write32(ctx.R6 + 24u, ctx.R0);
            ctx.R0 = 21u;
            Memory.Write32(ctx.R6 + 28u, ctx.R0);
            ctx.R0 = 22u;
            Memory.Write32(ctx.R6 + 32u, ctx.R0);
            ctx.R0 = 23u;
            Memory.Write32(ctx.R6 + 36u, ctx.R0);
            Memory.Write32(ctx.R6 + 72u, ctx.R4);
            Memory.Write32(ctx.R6 + 76u, ctx.R4);
            Memory.Write32(ctx.R6 + 80u, ctx.R4);
            Memory.Write32(ctx.R6 + 84u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34067834u, true);
            goto continue_at_0207D57A;
        continue_at_0207D4FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067680u, 2, true) + CPUTiming.FetchCycles(34067712u, 6, true);
            // The other branch writes 47 to block+120 and passes R2 = 60 where the first branch
            // passed 61. R0 is again the word at 35250688 plus 96. Unlike the first branch, this
            // one keeps the callee's result.
            ctx.R1 = 47u;
            Memory.Write32(ctx.R4 + 120u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 1u;
            {
                uint lhs = ctx.R0;
                uint rhs = 96u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R2 = 60u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 34067725u;
            Recomp.PushActiveCall(34067724u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067724u)) return;
        continue_at_0207D50C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067712u, 1, true);
            // R6 now holds FUN_0206BF14's return value, and the loop below treats it as the base
            // of 48-byte entries. R5 is still 0 from 0x0207D4B2, so the loop starts at index 0.
            ctx.R6 = ctx.R0;
        continue_at_0207D50E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067712u, 9, true) + CPUTiming.FetchCycles(34067744u, 5, true);
            Recomp.NoteBlock(ctx, 34067726u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067726u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068356u);
            ctx.R0 = 35256324u;
            // R1 = 2*R5 and R4 = 8*R5. SP+8 keeps the address 35256324 + R5, because R0 and R1 do
            // not survive the later call. For R5 = 3, R1 = 6, R4 = 24 and the saved address is
            // 35256327, for example.
            ctx.R1 = ctx.R5 << 1;
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068356u);
            ctx.R0 = 35256324u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068360u);
            ctx.R2 = 35276936u;
            ctx.R4 = ctx.R1 << 2;
            // The signed byte is stored at 35276936 + 8*R5 + 4, which is table A word 2*R5 + 1.
            // The four passes fill the odd words 1, 3, 5 and 7, and the even words are written
            // after the loop.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R2 = ctx.R2 + ctx.R4;
            Memory.Write32(ctx.R2 + 4u, ctx.R0);
            ctx.R2 = 0u;
            ctx.R2 = ~ctx.R2;
            // R2 is set to 0 and then inverted to 0xFFFFFFFF. A byte of -1 skips the call and
            // takes the 0x0207D546 branch, which marks the entry with 1 at +64 and writes 0 to the
            // table B word.
            ctx.Z = ctx.R0 == ctx.R2;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067782u, true);
                goto continue_at_0207D546;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34067744u, 5, true);
            ctx.R2 = 48u;
            // R7 = R6 + (2*R5)*48. The entry offsets +80 and +84 used after the call therefore
            // fall at +32 and +36 of entry 2*R5 + 1. For R5 = 1, R7 is R6 + 96 and the writes
            // reach R6 + 176 and R6 + 180, for example.
            ctx.R2 = ctx.R1 * ctx.R2;
            {
                uint lhs = ctx.R6;
                uint rhs = ctx.R2;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R7 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34051032u, true);
            ctx.R14 = 34067765u;
            Recomp.PushActiveCall(34067764u);
            // The callee receives the sign-extended byte in R0 and 2*R5 in R1. R7 is set before
            // the call and used after it as the entry address for the two stores.
            Funcs.FUN_020793D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067764u)) return;
        continue_at_0207D534:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067744u, 6, true) + CPUTiming.FetchCycles(34067776u, 3, true);
            // The result is stored at R7+80. The byte is then read again through the address saved
            // at SP+8, because the call may have changed R0 and R1, and is stored at R7+84. R1 is
            // set to 35276984 + 8*R5 so that the store at 0x0207D556 hits table B word 2*R5 + 1.
            Memory.Write32(ctx.R7 + 80u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = 0u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R7 + 84u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068364u);
            ctx.R0 = 35276984u;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067798u, true);
            goto continue_at_0207D556;
        continue_at_0207D546:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067776u, 8, true);
            // For a -1 byte, 1 is written at R6 + (2*R5)*48 + 64. R1 = 35276984 + 8*R5 targets the
            // same table B word as the other branch, but here the value stored is 0 instead of 2.
            ctx.R0 = 48u;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = 1u;
            Memory.Write32(ctx.R1 + 64u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068364u);
            ctx.R0 = 35276984u;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = 0u;
        continue_at_0207D556:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067776u, 4, true);
            // The shared store writes R0 (2 or 0) to table B word 2*R5 + 1 after R5 has been
            // incremented. This is safe because R1 already holds the address.
            ctx.R5 = ctx.R5 + 1u;
            Memory.Write32(ctx.R1 + 4u, ctx.R0);
            {
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            // The loop repeats while R5 < 4 as a signed value, giving four passes, one per byte at
            // 35256324 + 0..3.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067726u, true);
                goto continue_at_0207D50E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34067776u, 1, true) + CPUTiming.FetchCycles(34067808u, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068344u);
            // These writes go to the even words of both tables: 35276912+24, +32, +40, +48 are
            // A[0], A[2], A[4], A[6], set to 20 to 23, and +72, +80, +88, +96 are B[0], B[2],
            // B[4], B[6], set to 1. Together with the loop, this path fills slots 0 to 7.
            ctx.R0 = 35276912u;
            ctx.R1 = 20u;
            Memory.Write32(ctx.R0 + 24u, ctx.R1);
            ctx.R1 = 21u;
            Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R1 = 22u;
            Memory.Write32(ctx.R0 + 40u, ctx.R1);
            ctx.R1 = 23u;
            Memory.Write32(ctx.R0 + 48u, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 72u, ctx.R1);
            Memory.Write32(ctx.R0 + 80u, ctx.R1);
            Memory.Write32(ctx.R0 + 88u, ctx.R1);
            Memory.Write32(ctx.R0 + 96u, ctx.R1);
        continue_at_0207D57A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067808u, 3, true) + CPUTiming.FetchCycles(34067840u, 2, true);
            // Both branches of this case meet here and call FUN_02078AD8 with R0 = 1 and R1 = 1.
            // R4 is set to 35250688, the word that holds the base of the 48-byte entries, for the
            // steps that follow.
            ctx.R0 = 1u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068348u);
            ctx.R4 = 35250688u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
            ctx.R14 = 34067845u;
            Recomp.PushActiveCall(34067844u);
            Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067844u)) return;
        continue_at_0207D584:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067840u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068352u);
            // R5 becomes the block base 35276784 and R6 becomes table A. Block+48 is copied to
            // block+44. Then its value, shifted left by 2, indexes table A to give FUN_02078B5C's
            // argument. A block+48 of 4 reads A[4], for example.
            ctx.R5 = 35276784u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068360u);
            ctx.R6 = 35276936u;
            ctx.R0 = Loads.Word(ctx.R5 + 48u);
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            {
                uint tmp = ctx.R0 << 2;
                ctx.N = ((int)tmp) < 0;
                ctx.Z = tmp == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = tmp;
            }
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048860u, true);
            ctx.R14 = 34067861u;
            Recomp.PushActiveCall(34067860u);
            Funcs.FUN_02078B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067860u)) return;
        continue_at_0207D594:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067840u, 6, true);
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R13);
            // Zeros are written as halfwords at block+4 and block+10. R0 is the caller's saved R1.
            // If it is zero, R1 stays 0; otherwise R1 becomes block+48 plus one. That value is
            // written to the selected entry's +32 word next.
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R1);
            Memory.Write16(ctx.R5 + 10u, (ushort)ctx.R1);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067874u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34067872u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34067878u, true);
                goto continue_at_0207D5A6;
            }
        continue_at_0207D5A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067872u, 2, true);
            ctx.R0 = Loads.Word(ctx.R5 + 48u);
            ctx.R1 = ctx.R0 + 1u;
        continue_at_0207D5A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067872u, 13, true) + CPUTiming.FetchCycles(34067904u, 9, true);
            // The entry address is the word at 35250688 plus block+108 times 48, and it is
            // recomputed before each store. With block+108 = 2 it lands at offset 96, for example.
            // The entry gets +32 = R1 and +20 = 10, and then it is passed to FUN_0206A638 with R1
            // = 1.
            ctx.R3 = Loads.Word(ctx.R5 + 108u);
            ctx.R2 = 48u;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R7 = 48u;
            ctx.R0 = ctx.R0 + ctx.R2;
            Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 108u);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R7 * ctx.R1;
            ctx.R3 = 10u;
            ctx.R0 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R0 + 20u, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R5 + 108u);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R7 * ctx.R1;
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R1;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 34067923u;
            Recomp.PushActiveCall(34067922u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067922u)) return;
        continue_at_0207D5D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067904u, 6, true);
            // R0 = A[block+48] and R1 = block+40 are the arguments for FUN_0207A6E0. C receives
            // bit 30 of the index because the shift is a flag-setting LSL #2; C is not read
            // afterwards.
            ctx.R0 = Loads.Word(ctx.R5 + 48u);
            ctx.R1 = Loads.Word(ctx.R5 + 40u);
            {
                uint tmp = ctx.R0 << 2;
                ctx.N = ((int)tmp) < 0;
                ctx.Z = tmp == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = tmp;
            }
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34055904u, true);
            ctx.R14 = 34067935u;
            Recomp.PushActiveCall(34067934u);
            Funcs.FUN_0207A6E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067934u)) return;
        continue_at_0207D5DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067904u, 1, true) + CPUTiming.FetchCycles(34067936u, 4, true);
            // The case ends by storing 240 at block+80 and 0 at block+60, and then leaves through
            // the epilogue. Other cases store 260, 270, 300, 320, 200 or 101 at block+80.
            ctx.R0 = 240u;
            Memory.Write32(ctx.R5 + 80u, ctx.R0);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 60u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207D5E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067936u, 3, true);
            // This case writes 22 to block+72 and calls FUN_0207C528 with R0 = 0 through the
            // shared tail at 0x0207D5EE. The case at 0x0207D872 uses the same tail with 26 and R0
            // = 1.
            ctx.R0 = 22u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
        continue_at_0207D5EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067936u, 2, true);
            // This tail is shared by two cases. The only argument that differs is R0, which was
            // set before the jump here, and afterwards both cases leave through the epilogue.
            Recomp.NoteBlock(ctx, 34067950u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067950u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34063656u, true);
            ctx.R14 = 34067955u;
            Recomp.PushActiveCall(34067954u);
            Funcs.FUN_0207C528(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067954u)) return;
        continue_at_0207D5F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067936u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207D5F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067936u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068368u);
            // This sets up a copy of five words from 34536224 into the frame at SP+80. R2 = 2
            // counts two-word steps, so the loop moves 16 bytes and the single load after it adds
            // the fifth word. The copy ends at SP+99, the last byte of the 100-byte frame.
            ctx.R5 = 34536224u;
            ctx.R3 = ctx.R13 + 80u;
            ctx.R2 = 2u;
        continue_at_0207D5FA:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34067936u, 3, true) + CPUTiming.FetchCycles(34067968u, 1, true);
            Recomp.NoteBlock(ctx, 34067962u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34067962u);
            {
                // This reads two words and moves the source forward by 8, like a load-multiple
                // with writeback. The store block below does the same for the destination.
                // SequentialSaving takes off the cycle discount for each two-word sequential
                // access.
                uint source = ctx.R5;
                ctx.R0 = Memory.Read32(source);
                ctx.R1 = Memory.Read32(source + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                ctx.R5 = source + 8u;
            }
            {
                uint dest = ctx.R3;
                Memory.Write32(dest, ctx.R0);
                Memory.Write32(dest + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(dest, 2, true);
                ctx.R3 = dest + 8u;
            }
            {
                uint lhs = ctx.R2;
                uint rhs = 1u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                ctx.R2 = result;
            }
            // The subtraction sets Z when the counter reaches zero. With R2 starting at 2 the loop
            // body runs exactly twice, after which R5 and R3 point at the fifth word.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34067962u, true);
                goto continue_at_0207D5FA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34067968u, 14, true);
            // The fifth word completes the copy. R5 is then reused as 0 to clear the block's first
            // byte. The block gets 23 at +72, +48 copied to +44, 50 at +120 and 2 at +108, and
            // then FUN_02078D20 is called.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R5 = 0u;
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R0 = 23u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            Memory.Write8(ctx.R4, (byte)ctx.R5);
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            Memory.Write32(ctx.R4 + 44u, ctx.R0);
            ctx.R0 = 50u;
            Memory.Write32(ctx.R4 + 120u, ctx.R0);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 2u;
            Memory.Write32(ctx.R4 + 108u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34049312u, true);
            ctx.R14 = 34067999u;
            Recomp.PushActiveCall(34067998u);
            Funcs.FUN_02078D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067998u)) return;
        continue_at_0207D61E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34067968u, 1, true) + CPUTiming.FetchCycles(34068000u, 13, true);
            // The callee's result becomes the entry count stored at 35276912 (R7 from the
            // prologue). It is also used as an index into the copied words: the word at SP+80 +
            // 4*result is taken, so results 0 to 4 select the five words copied above.
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R7, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R3 = Loads.Word(ctx.R6);
            ctx.R7 = 48u;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R7 * ctx.R1;
            {
                uint lhs = ctx.R3;
                uint rhs = ctx.R1;
                uint result = lhs + rhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            {
                uint tmp = ctx.R2 << 2;
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R3 = tmp;
            }
            ctx.R2 = ctx.R13 + 80u;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            ctx.N = false;
            ctx.Z = false;
            // FUN_0206BF14 gets R0 = the entry at the word in 35250688 plus block+108 times 48, R1
            // = 1, and R2 = the selected copied word. Its result becomes R3, the base for the
            // record writes further on.
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 34068027u;
            Recomp.PushActiveCall(34068026u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068026u)) return;
        continue_at_0207D63A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068000u, 3, true) + CPUTiming.FetchCycles(34068032u, 15, true);
            ctx.R3 = ctx.R0;
            // The current entry gets 10 at +20 and 2 at +36. The case at 0x0207D88E writes 6 to
            // the same +36 word. R7 keeps 48 as the multiplier until it is replaced at the end of
            // this block.
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R7 * ctx.R1;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = 10u;
            Memory.Write32(ctx.R1 + 20u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R7 * ctx.R1;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R0 = 2u;
            Memory.Write32(ctx.R1 + 36u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068364u);
            // R1 = table B, R4 = the signed-byte array at 35256308, and R7 = table A. R5 was set
            // to 0 at 713, so the loop below covers indices 0 to 3.
            ctx.R1 = 35276984u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068372u);
            ctx.R4 = 35256308u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068360u);
            ctx.R7 = 35276936u;
        continue_at_0207D65E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068032u, 1, true) + CPUTiming.FetchCycles(34068064u, 6, true);
            Recomp.NoteBlock(ctx, 34068062u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068062u);
            // Each signed byte is copied into table A word R5. R0 = ~0 is the -1 marker. R6 = 4*R5
            // is the word offset shared by both tables.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R5);
            ctx.R0 = 0u;
            ctx.R6 = ctx.R5 << 2;
            ctx.R0 = ~ctx.R0;
            Memory.Write32(ctx.R7 + ctx.R6, ctx.R2);
            ctx.Z = ctx.R2 == ctx.R0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068084u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068064u, 2, true);
                {
                    // The table B flag is 1 only if the byte is not -1 and is below 32 as a signed
                    // value. Otherwise it is 0. For example, 5 gives 1, 40 gives 0, and -1 gives
                    // 0. A negative byte other than -1, such as -2, also counts as below 32 and
                    // gives 1.
                    uint lhs = ctx.R2;
                    uint rhs = 32u;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34068084u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34068064u, 2, true);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34068086u, true);
                    goto continue_at_0207D676;
                }
            }
        continue_at_0207D674:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068064u, 1, true);
            ctx.R0 = 0u;
        continue_at_0207D676:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068064u, 4, true);
            // The flag goes to table B word R5. The loop runs while R5 < 4, so it fills four
            // slots. Unlike the case at 0x0207D48C, this case never fills slots 4 to 7.
            Memory.Write32(ctx.R1 + ctx.R6, ctx.R0);
            ctx.R5 = ctx.R5 + 1u;
            {
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068062u, true);
                goto continue_at_0207D65E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068064u, 1, true) + CPUTiming.FetchCycles(34068096u, 4, true);
            // The second loop walks the same bytes again, up to the count stored at 35276912
            // rather than a fixed 4. R6 = 35261388 is the base of 112-byte records, and R7 = -1 is
            // the marker.
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068376u);
            ctx.R6 = 35261388u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068372u);
            ctx.R2 = 35256308u;
            ctx.R7 = ctx.R4 - 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34068136u, true);
            goto continue_at_0207D6A8;
        continue_at_0207D688:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068096u, 3, true);
            Recomp.NoteBlock(ctx, 34068104u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068104u);
            // Bytes that are -1 or 32 and above are skipped in the same way as in the flag loop.
            // For the others, R5 = byte * 112 selects a record. A byte of 3 selects the record at
            // 35261388 + 336, for example.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            ctx.Z = ctx.R1 == ctx.R7;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068134u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068096u, 2, true);
                {
                    uint lhs = ctx.R1;
                    uint rhs = 32u;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34068134u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34068096u, 7, true) + CPUTiming.FetchCycles(34068128u, 3, true);
                    ctx.R5 = 112u;
                    ctx.R5 = ctx.R1 * ctx.R5;
                    ctx.R1 = ctx.R6 + ctx.R5;
                    ctx.R0 = 48u;
                    ctx.R0 = ctx.R4 * ctx.R0;
                    // The unsigned byte at record+13 is stored at +32, and the signed array byte
                    // is stored at +36, of the 48-byte entry R3 + 48*R4. R3 is the FUN_0206BF14
                    // result kept from 0x0207D63A.
                    ctx.R1 = Memory.Read8(ctx.R1 + 13u);
                    ctx.R0 = ctx.R3 + ctx.R0;
                    Memory.Write32(ctx.R0 + 32u, ctx.R1);
                    ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
                    Memory.Write32(ctx.R0 + 36u, ctx.R1);
                }
            }
        continue_at_0207D6A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068128u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        continue_at_0207D6A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068128u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068344u);
            ctx.R0 = 35276912u;
            // The bound is read again from 35276912 on every pass and compared as a signed value.
            // A count of 0, or any negative count, skips the loop entirely.
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint lhs = ctx.R4;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068104u, true);
                goto continue_at_0207D688;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068128u, 5, true);
            // This is the same choice as at 0x0207D594. A zero saved R1 gives 0. Anything else
            // gives block+48 plus one, which is written into the current entry's +32 word before
            // FUN_0206A638 is called with R1 = 1.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068348u);
            ctx.R2 = 35250688u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068352u);
            ctx.R4 = 35276784u;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068158u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068128u, 2, true);
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34068162u, true);
                goto continue_at_0207D6C2;
            }
        continue_at_0207D6BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068128u, 1, true) + CPUTiming.FetchCycles(34068160u, 1, true);
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R0 = ctx.R0 + 1u;
        continue_at_0207D6C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068160u, 15, true);
            ctx.R3 = Loads.Word(ctx.R4 + 108u);
            ctx.R1 = 48u;
            ctx.R5 = Loads.Word(ctx.R2);
            ctx.R1 = ctx.R3 * ctx.R1;
            ctx.R1 = ctx.R5 + ctx.R1;
            Memory.Write32(ctx.R1 + 32u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R5 = 48u;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R5 * ctx.R1;
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R1;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 34068193u;
            Recomp.PushActiveCall(34068192u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068192u)) return;
        continue_at_0207D6E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068192u, 4, true);
            // This call to FUN_02078AD8 with R0 = 1 and R1 = 1 is the same one that the case at
            // 0x0207D48C makes at 0x0207D57A, but here it comes after the entry update rather than
            // before.
            ctx.R0 = 1u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
            ctx.R14 = 34068201u;
            Recomp.PushActiveCall(34068200u);
            Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068200u)) return;
        continue_at_0207D6E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068192u, 9, true);
            // R6 = 0 clears block+40 now and is written to block+60 later at 0x0207D6FC.
            // FUN_0207C108 receives the signed byte at 35256308 + block+48 in R0, 0 in R1 and 1 in
            // R2.
            ctx.R6 = 0u;
            Memory.Write32(ctx.R4 + 40u, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 48u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068372u);
            ctx.R0 = 35256308u;
            ctx.R2 = 1u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34062600u, true);
            ctx.R14 = 34068219u;
            Recomp.PushActiveCall(34068218u);
            Funcs.FUN_0207C108(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068218u)) return;
        continue_at_0207D6FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068192u, 1, true);
            {
                // R5 is still 48 from the multiplier load at 944, so 48 + 212 = 260 is the value
                // stored at block+80. The other two paths into 0x0207D6FC build 270 and 300 in the
                // same way from 48 and from 65.
                uint lhs = ctx.R5;
                uint rhs = 212u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R5 = result;
            }
        continue_at_0207D6FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068192u, 2, true) + CPUTiming.FetchCycles(34068224u, 1, true);
            // This tail is shared by three cases. It stores R5 at block+80 and R6 at block+60, and
            // both values were prepared by the caller of the tail. A new path that jumps here must
            // set both registers first.
            Recomp.NoteBlock(ctx, 34068220u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068220u);
            Memory.Write32(ctx.R4 + 80u, ctx.R5);
            Memory.Write32(ctx.R4 + 60u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207D702:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068224u, 15, true) + CPUTiming.FetchCycles(34068256u, 1, true);
            // R5 = 0 - 2 = -2 as a base value. R4 = -3. SP+12, SP+16, SP+20 and SP+24 each get -2
            // + 1 = -1. These frame words stand in for constants that the loop needs while its
            // registers are busy, and R6 is the 35276848 slot array.
            ctx.R5 = 0u;
            ctx.R0 = ctx.R5 - 2u;
            ctx.R4 = ctx.R0 - 1u;
            ctx.R0 = ctx.R5 - 2u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R5 - 2u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = ctx.R5 - 2u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = ctx.R5 - 2u;
            ctx.R0 = ctx.R0 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068380u);
            ctx.R6 = 35276848u;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
        continue_at_0207D722:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068256u, 7, true);
            Recomp.NoteBlock(ctx, 34068258u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068258u);
            // Each of the three slot bytes is reset to 0xFF (-1) before being decided. So any slot
            // that hits one of the skip tests below keeps -1.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            Memory.Write8(ctx.R6 + ctx.R5, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068372u);
            ctx.R0 = 35256308u;
            // The signed byte at 35256308 + R5 is tested against the -1 held at SP+16. A -1 skips
            // the slot.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.Z = ctx.R2 == ctx.R0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068394u, true);
                goto continue_at_0207D7AA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068256u, 2, true);
            {
                // Bytes of 32 and above also skip the slot. So only bytes below 32 that are not -1
                // go on to look up a 112-byte record at 35261388.
                uint lhs = ctx.R2;
                uint rhs = 32u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068394u, true);
                goto continue_at_0207D7AA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068256u, 6, true) + CPUTiming.FetchCycles(34068288u, 2, true);
            // R1 = 35261388 + byte*112. A record whose unsigned byte at +12 equals 15 leaves the
            // slot at -1.
            ctx.R0 = 112u;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068376u);
            ctx.R0 = 35261388u;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R1 + 12u);
            ctx.Z = ctx.R0 == 15u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068394u, true);
                goto continue_at_0207D7AA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068288u, 3, true);
            // Shifting left by 31 keeps only bit 0 of the byte at record+14. If that bit is set,
            // the slot keeps -1. Only records with bit 0 clear go on to the last tests.
            ctx.R1 = Memory.Read8(ctx.R1 + 14u);
            {
                uint tmp = ctx.R1 << 31;
                ctx.Z = tmp == 0u;
                ctx.R1 = tmp;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068394u, true);
                goto continue_at_0207D7AA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068288u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068356u);
            ctx.R0 = 35256324u;
            // If the signed byte at 35256324 + R5 is anything other than -1, the slot becomes -2
            // (stored from 0x0207D7A4). Only a -1 there leads on to the test of the byte at
            // 35256316.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.Z = ctx.R1 == ctx.R0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068388u, true);
                goto continue_at_0207D7A4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068288u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34068384u);
            // R7 = 35256316 + R5 is kept so that the byte can be read again after the call. If
            // that byte is -1, the slot becomes -3 by way of 0x0207D776 and 0x0207D772.
            ctx.R0 = 35256316u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
            ctx.R7 = ctx.R0 + ctx.R5;
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068342u, true);
                goto continue_at_0207D776;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068320u, 4, true);
            // The shift left by 24 and arithmetic right by 24 sign-extend the low byte of R5.
            // Since R5 is 0 to 2, R0 equals R5, and it is passed to FUN_02060A58.
            ctx.R0 = ctx.R5 << 24;
            {
                uint result = (uint)((int)ctx.R0 >> 24);
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R0 & 0x800000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33950296u, true);
            ctx.R14 = 34068329u;
            Recomp.PushActiveCall(34068328u);
            Funcs.FUN_02060A58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068328u)) return;
        continue_at_0207D768:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068320u, 2, true);
            // If the callee returns zero, the slot becomes -3. Any other result makes the slot
            // take the signed byte at 35256316 + R5, read again through R7.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068338u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068320u, 3, true);
                ctx.R0 = 0u;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34068392u, true);
                goto continue_at_0207D7A8;
            }
        continue_at_0207D772:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068320u, 2, true);
            Recomp.NoteBlock(ctx, 34068338u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068338u);
            // R4 still holds -3 from 0x0207D702, so this stores 0xFD in the slot byte.
            Memory.Write8(ctx.R6 + ctx.R5, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34068394u, true);
            goto continue_at_0207D7AA;
        continue_at_0207D776:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068320u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34068338u, true);
            goto continue_at_0207D772;
        continue_at_0207D7A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068384u, 2, true);
            // ~1 is 0xFFFFFFFE, so the slot byte becomes 0xFE, which is -2.
            ctx.R0 = 1u;
            ctx.R0 = ~ctx.R0;
        continue_at_0207D7A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068384u, 1, true);
            Memory.Write8(ctx.R6 + ctx.R5, (byte)ctx.R0);
        continue_at_0207D7AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068384u, 3, true);
            // The first pass decides slots 0 to 2, running while R5 < 3. Each slot ends up holding
            // -1, -2, -3 or a byte copied from 35256316.
            ctx.R5 = ctx.R5 + 1u;
            {
                uint lhs = ctx.R5;
                uint rhs = 3u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068258u, true);
                goto continue_at_0207D722;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068384u, 5, true);
            // The second pass looks for slots left at -3 (0 - 1 - 2, kept at SP+28) and tries to
            // replace each one with a candidate that is not yet in use.
            ctx.R4 = 0u;
            ctx.R0 = ctx.R4 - 1u;
            ctx.R0 = ctx.R0 - 2u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069164u);
            ctx.R7 = 35276848u;
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
        continue_at_0207D7BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068384u, 3, true) + CPUTiming.FetchCycles(34068416u, 1, true);
            Recomp.NoteBlock(ctx, 34068410u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068410u);
            // Any slot that does not equal -3 is left as it is, and the pass moves on to the next
            // slot.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R4);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068478u, true);
                goto continue_at_0207D7FE;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068416u, 8, true);
            // The slot is set to -1 before the search. That way its own old -3 cannot match any
            // candidate, and it stays -1 if no free candidate is found.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            Memory.Write8(ctx.R7 + ctx.R4, (byte)ctx.R0);
            // FUN_02060990 gets R0 = 35276916 and R1 = the sign-extended slot index. Its result is
            // kept in R3 as a count of candidate bytes, which are then read from 35276916. A count
            // of zero leaves the slot at -1.
            ctx.R1 = ctx.R4 << 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069168u);
            ctx.R0 = 35276916u;
            {
                uint result = (uint)((int)ctx.R1 >> 24);
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R1 & 0x800000u) != 0u;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33950096u, true);
            ctx.R14 = 34068435u;
            Recomp.PushActiveCall(34068434u);
            Funcs.FUN_02060990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068434u)) return;
        continue_at_0207D7D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068416u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            ctx.R3 = ctx.R0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068478u, true);
                goto continue_at_0207D7FE;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068416u, 2, true);
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34068474u, true);
            goto continue_at_0207D7FA;
        continue_at_0207D7DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068416u, 3, true) + CPUTiming.FetchCycles(34068448u, 1, true);
            Recomp.NoteBlock(ctx, 34068442u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068442u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069168u);
            ctx.R0 = 35276916u;
            ctx.R5 = 0u;
            // R6 is candidate R1, read as a signed byte from 35276916 + R1. R5 = 0 resets the
            // "already used" flag for the scan of the three slots.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R2 = 0u;
        continue_at_0207D7E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 3, true);
            Recomp.NoteBlock(ctx, 34068450u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068450u);
            // All three slots are compared with the candidate, and a match sets R5 to 1. There is
            // no early exit, so the scan always makes three passes, and the slot being filled
            // holds -1 during it.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R2);
            ctx.Z = ctx.R0 == ctx.R6;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068458u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 1, true);
                ctx.R5 = 1u;
            }
        continue_at_0207D7EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 3, true);
            ctx.R2 = ctx.R2 + 1u;
            {
                uint lhs = ctx.R2;
                uint rhs = 3u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068450u, true);
                goto continue_at_0207D7E2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 2, true);
            // The first candidate that matches no slot is written into slot R4, which ends the
            // search. A used candidate moves on to the next one. If every candidate is used, the
            // slot keeps -1.
            ctx.Z = ctx.R5 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068472u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 2, true);
                Memory.Write8(ctx.R7 + ctx.R4, (byte)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34068478u, true);
                goto continue_at_0207D7FE;
            }
        continue_at_0207D7F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 1, true);
            ctx.R1 = ctx.R1 + 1u;
        continue_at_0207D7FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 2, true);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R3;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068442u, true);
                goto continue_at_0207D7DA;
            }
        continue_at_0207D7FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068448u, 1, true) + CPUTiming.FetchCycles(34068480u, 2, true);
            // The outer loop covers slots 0 to 2. When it ends, R4 = 3, and that value is passed
            // as slot 3's index at 0x0207D836.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint lhs = ctx.R4;
                uint rhs = 3u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068410u, true);
                goto continue_at_0207D7BA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068480u, 9, true);
            // Slot 3, at 35276848 + 3, is reset to -1. Its rule differs from the first three
            // slots. It depends on whether the byte at 35256324 + 3 is -1 and on the signs of
            // slots 0 to 2.
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069172u);
            ctx.R0 = 35276848u;
            ctx.R2 = ~ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069176u);
            ctx.R1 = 35256324u;
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R2);
            ctx.R3 = 3u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            ctx.Z = ctx.R1 == ctx.R2;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068554u, true);
                goto continue_at_0207D84A;
            }

            // If both the byte at 35256324 + 3 and the byte at 35256316 + 3 are -1, slot 3 stays
            // -1 and control goes to the final call at 0x0207D86C.
            Scheduler.Cycles += CPUTiming.FetchCycles(34068480u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069180u);
            ctx.R1 = 35256316u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R2;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068588u, true);
                goto continue_at_0207D86C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068480u, 1, true) + CPUTiming.FetchCycles(34068512u, 3, true);
            ctx.R2 = 0u;
            // If slots 0, 1 and 2 are all negative, slot 3 keeps -1. If any of them is 0 or above,
            // FUN_02060A58 is asked about index 3.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
            {
                uint lhs = ctx.R2;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068534u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068512u, 4, true);
                ctx.R2 = 1u;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34068534u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34068512u, 4, true);
                    ctx.R2 = 2u;
                    ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                    {
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint result = lhs - rhs;
                        ctx.N = ((int)result) < 0;
                        ctx.Z = result == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                    }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34068588u, true);
                        goto continue_at_0207D86C;
                    }
                }
            }
        continue_at_0207D836:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068512u, 4, true);
            // R4 is 3 after the slot loop, and the sign extension leaves it 3. That is the
            // argument to FUN_02060A58.
            ctx.R0 = ctx.R4 << 24;
            {
                uint result = (uint)((int)ctx.R0 >> 24);
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R0 & 0x800000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33950296u, true);
            ctx.R14 = 34068543u;
            Recomp.PushActiveCall(34068542u);
            Funcs.FUN_02060A58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068542u)) return;
        continue_at_0207D83E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068512u, 1, true) + CPUTiming.FetchCycles(34068544u, 1, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            // A zero result leaves slot 3 at -1. A nonzero result stores the signed byte at
            // 35256316 + 3 through the shared store at 0x0207D86A.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068588u, true);
                goto continue_at_0207D86C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068544u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069180u);
            ctx.R1 = 35256316u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 3u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34068582u, true);
            goto continue_at_0207D866;
        continue_at_0207D84A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068544u, 4, true);
            // This branch is taken when the byte at 35256324 + 3 is not -1. If any of slots 0 to 2
            // is negative, slot 3 becomes -2. If all three are 0 or above, slot 3 takes that byte,
            // which is still in R1.
            ctx.R2 = 0u;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
            {
                uint lhs = ctx.R2;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068578u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068544u, 4, true);
                ctx.R2 = 1u;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34068578u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34068544u, 3, true) + CPUTiming.FetchCycles(34068576u, 1, true);
                    ctx.R2 = 2u;
                    ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                    {
                        uint lhs = ctx.R2;
                        uint rhs = 0u;
                        uint result = lhs - rhs;
                        ctx.N = ((int)result) < 0;
                        ctx.Z = result == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                    }
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34068586u, true);
                        goto continue_at_0207D86A;
                    }
                }
            }
        continue_at_0207D862:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 2, true);
            // R1 becomes ~1 = -2. R0 is then reloaded with the slot array address at 0x0207D866,
            // because the checks above used R0 only for reading slot bytes.
            ctx.R1 = 1u;
            {
                uint result = ~ctx.R1;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.R1 = result;
            }
        continue_at_0207D866:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069172u);
            ctx.R0 = 35276848u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34068586u, true);
        continue_at_0207D86A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 1, true);
            // The single store shared by all the slot 3 outcomes writes R1 to byte 3 of the slot
            // array.
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
        continue_at_0207D86C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34054876u, true);
            ctx.R14 = 34068593u;
            Recomp.PushActiveCall(34068592u);
            // Every path through this case reaches this call to FUN_0207A2DC before the epilogue.
            Funcs.FUN_0207A2DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068592u)) return;
        continue_at_0207D870:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207D872:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 4, true);
            // This case writes 26 to block+72 and then shares 0x0207D5EE with the case that writes
            // 22. The difference is R0 = 1 instead of 0 for FUN_0207C528.
            ctx.R0 = 26u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34067950u, true);
            goto continue_at_0207D5EE;
        continue_at_0207D87A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 2, true);
            // This case makes three calls in order: FUN_0207929C, FUN_020789B8, and then
            // FUN_0207DC68 with R0 = 5. Between the second and third it sets the block byte at +3
            // to 1. That byte is tested in two of the later cases.
            Scheduler.Cycles += CPUTiming.JumpCycles(34050716u, true);
            ctx.R14 = 34068607u;
            Recomp.PushActiveCall(34068606u);
            Funcs.FUN_0207929C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068606u)) return;
        continue_at_0207D87E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068576u, 1, true) + CPUTiming.FetchCycles(34068608u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 34068611u;
            Recomp.PushActiveCall(34068610u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068610u)) return;
        continue_at_0207D882:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068608u, 5, true);
            ctx.R0 = 1u;
            Memory.Write8(ctx.R4 + 3u, (byte)ctx.R0);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 5u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34069608u, true);
            ctx.R14 = 34068621u;
            Recomp.PushActiveCall(34068620u);
            Funcs.FUN_0207DC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068620u)) return;
        continue_at_0207D88C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068608u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207D88E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068608u, 9, true) + CPUTiming.FetchCycles(34068640u, 1, true);
            // This case sets block+72 to 24, clears the block's first byte, and stores 51 at +120
            // and 2 at +108. FUN_02078D8C's result becomes the entry count at 35276912 through R7.
            ctx.R0 = 24u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.R5 = 0u;
            Memory.Write8(ctx.R4, (byte)ctx.R5);
            ctx.R0 = 51u;
            Memory.Write32(ctx.R4 + 120u, ctx.R0);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 2u;
            Memory.Write32(ctx.R4 + 108u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34049420u, true);
            ctx.R14 = 34068643u;
            Recomp.PushActiveCall(34068642u);
            Funcs.FUN_02078D8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068642u)) return;
        continue_at_0207D8A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068640u, 5, true);
            Memory.Write32(ctx.R7, ctx.R0);
            ctx.R0 = 1u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
            ctx.R14 = 34068653u;
            Recomp.PushActiveCall(34068652u);
            Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068652u)) return;
        continue_at_0207D8AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068640u, 3, true);
            // The count is read back after FUN_02078AD8. A count of 1 or more goes to 0x0207D8B8.
            // A count below 1 goes there only if the block byte at +1 equals 1. Otherwise control
            // goes to 0x0207D972.
            ctx.R2 = Loads.Word(ctx.R7);
            {
                uint lhs = ctx.R2;
                uint rhs = 1u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068664u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068640u, 3, true);
                ctx.R0 = Memory.Read8(ctx.R4 + 1u);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 1u;
                    uint result = lhs - rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34068850u, true);
                    goto continue_at_0207D972;
                }
            }
        continue_at_0207D8B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068640u, 4, true);
            // If block+48 is greater than count - 1 as a signed value, it is reset to 0. With a
            // count of 3, a block+48 of 5 becomes 0 while 2 is kept, for example. The chosen value
            // is also copied to block+44.
            ctx.R1 = Loads.Word(ctx.R4 + 48u);
            ctx.R0 = ctx.R2 - 1u;
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068676u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068672u, 2, true);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R4 + 48u, ctx.R1);
            }
        continue_at_0207D8C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068672u, 13, true);
            Memory.Write32(ctx.R4 + 44u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R3 = Loads.Word(ctx.R6);
            ctx.R5 = 48u;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R5 * ctx.R1;
            {
                uint lhs = ctx.R3;
                uint rhs = ctx.R1;
                uint result = lhs + rhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            {
                // The count times 4 indexes a word table at 34536244, and that word becomes R2 for
                // FUN_0206BF14. With a count of 0, reached through the byte test, index 0 is used.
                uint tmp = ctx.R2 << 2;
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R3 = tmp;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069184u);
            ctx.R2 = 34536244u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 34068703u;
            Recomp.PushActiveCall(34068702u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068702u)) return;
        continue_at_0207D8DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068672u, 1, true) + CPUTiming.FetchCycles(34068704u, 16, true);
            ctx.R1 = Loads.Word(ctx.R4 + 108u);
            // The callee's result is stored at SP+4 because R0 is overwritten while the current
            // entry gets 10 at +20 and 6 at +36. The loop below then reads the stored result as
            // the base of its 48-byte entries.
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R2 = ctx.R1;
            ctx.R3 = Loads.Word(ctx.R6);
            ctx.R2 = ctx.R5 * ctx.R2;
            ctx.R0 = 10u;
            ctx.R1 = ctx.R3 + ctx.R2;
            Memory.Write32(ctx.R1 + 20u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 108u);
            ctx.R3 = Loads.Word(ctx.R6);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R5 * ctx.R2;
            ctx.R0 = 6u;
            ctx.R1 = ctx.R3 + ctx.R2;
            Memory.Write32(ctx.R1 + 36u, ctx.R0);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34068776u, true);
            goto continue_at_0207D928;
        continue_at_0207D900:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068736u, 7, true);
            Recomp.NoteBlock(ctx, 34068736u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068736u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069188u);
            // Slots of table A that hold -1 are skipped. For the others, R7 = result base + 48*R5,
            // and FUN_020793D8 receives the table A value in R0 and the base in R1.
            ctx.R0 = 35276936u;
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            ctx.Z = ctx.R0 == ctx.R1;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068774u, true);
                goto continue_at_0207D926;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068736u, 7, true);
            ctx.R1 = 48u;
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R2;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R7 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34051032u, true);
            ctx.R14 = 34068765u;
            Recomp.PushActiveCall(34068764u);
            Funcs.FUN_020793D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068764u)) return;
        continue_at_0207D91C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068736u, 2, true) + CPUTiming.FetchCycles(34068768u, 3, true);
            // The callee's result is stored at +32 of that entry. The table A value, read again
            // after the call, is stored at +36.
            Memory.Write32(ctx.R7 + 32u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069188u);
            ctx.R0 = 35276936u;
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            Memory.Write32(ctx.R7 + 36u, ctx.R0);
        continue_at_0207D926:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068768u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
        continue_at_0207D928:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068768u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069192u);
            ctx.R0 = 35276912u;
            // The loop runs while R5 is less than the count at 35276912, read again on every pass
            // as a signed value, so a count of 0 skips it.
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint lhs = ctx.R5;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068736u, true);
                goto continue_at_0207D900;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068768u, 4, true);
            // This is the same choice of 0 or block+48 plus one, made from the saved R1, for the
            // current entry's +32 word before FUN_0206A638 is called. R7 now holds table A for the
            // next lookup.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069188u);
            ctx.R7 = 35276936u;
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068796u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068768u, 2, true);
                ctx.R1 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34068800u, true);
                goto continue_at_0207D940;
            }
        continue_at_0207D93C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068768u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R1 = ctx.R0 + 1u;
        continue_at_0207D940:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068800u, 15, true);
            ctx.R3 = Loads.Word(ctx.R4 + 108u);
            ctx.R2 = 48u;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R0 = ctx.R0 + ctx.R2;
            Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R4 + 108u);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R5 = 48u;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R5 * ctx.R1;
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R1;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 34068831u;
            Recomp.PushActiveCall(34068830u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068830u)) return;
        continue_at_0207D95E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068800u, 1, true) + CPUTiming.FetchCycles(34068832u, 7, true);
            // Block+40 is cleared. FUN_0207C2F0 gets R0 = A[block+48] and R1 = 0. R6 = 0 is the
            // value that the shared tail later stores at block+60.
            ctx.R6 = 0u;
            Memory.Write32(ctx.R4 + 40u, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R1 = 0u;
            {
                uint tmp = ctx.R0 << 2;
                ctx.N = ((int)tmp) < 0;
                ctx.Z = tmp == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = tmp;
            }
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34063088u, true);
            ctx.R14 = 34068847u;
            Recomp.PushActiveCall(34068846u);
            Funcs.FUN_0207C2F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068846u)) return;
        continue_at_0207D96E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068832u, 2, true);
            {
                uint lhs = ctx.R5;
                // R5 is 48 from 1822, so 48 + 222 = 270 goes to block+80 through 0x0207D6FC.
                uint rhs = 222u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34068220u, true);
            goto continue_at_0207D6FC;
        continue_at_0207D972:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068832u, 2, true);
            // When the count is below 1 and the byte at +1 is not 1, this path calls FUN_020789B8.
            // It then calls FUN_0205CEA8 with R0 = R5, which is 0 from 1591, and R1 = 77.
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 34068855u;
            Recomp.PushActiveCall(34068854u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068854u)) return;
        continue_at_0207D976:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068832u, 2, true);
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 77u;
        continue_at_0207D97A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068832u, 2, true);
            // This call site is shared. The 0x0207DAEC path arrives here with R0 = 0 and R1 = 341.
            // After the call, control falls into 0x0207D97E.
            Recomp.NoteBlock(ctx, 34068858u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068858u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 34068863u;
            Recomp.PushActiveCall(34068862u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068862u)) return;
        continue_at_0207D97E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068832u, 1, true) + CPUTiming.FetchCycles(34068864u, 2, true);
            Recomp.NoteBlock(ctx, 34068862u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068862u);
            ctx.N = false;
            ctx.Z = false;
            // This tail, which stores 200 at block+80 and then exits, is reached from four paths:
            // the one above, 0x0207DAEC, 0x0207DA98 and 0x0207DB32.
            ctx.R0 = 200u;
            Memory.Write32(ctx.R4 + 80u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207D984:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068864u, 8, true);
            // This case writes 42 to block+72 and clears the block's first byte. It calls
            // FUN_02078AD8 with R0 = 1 and R1 = 0. R6 = 0 is later stored at block+60.
            ctx.R0 = 42u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.R6 = 0u;
            ctx.R0 = 1u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0u;
            Memory.Write8(ctx.R4, (byte)ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
            ctx.R14 = 34068885u;
            Recomp.PushActiveCall(34068884u);
            Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068884u)) return;
        continue_at_0207D994:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068864u, 6, true) + CPUTiming.FetchCycles(34068896u, 2, true);
            // R5 = 65 is written to block+120. Block+40 and block+100 are cleared, and
            // FUN_0207CB40 is called with R0 = 0 and R1 = 0.
            ctx.R5 = 65u;
            Memory.Write32(ctx.R4 + 120u, ctx.R5);
            Memory.Write32(ctx.R4 + 40u, ctx.R6);
            Memory.Write32(ctx.R4 + 100u, ctx.R6);
            ctx.R0 = 0u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34065216u, true);
            ctx.R14 = 34068901u;
            Recomp.PushActiveCall(34068900u);
            Funcs.FUN_0207CB40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068900u)) return;
        continue_at_0207D9A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068896u, 3, true);
            // Block+40 is read again after the call rather than assumed to be zero, and passed to
            // FUN_0207C9E0.
            ctx.R0 = Loads.Word(ctx.R4 + 40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34064864u, true);
            ctx.R14 = 34068907u;
            Recomp.PushActiveCall(34068906u);
            Funcs.FUN_0207C9E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068906u)) return;
        continue_at_0207D9AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068896u, 2, true);
            {
                // 65 + 235 = 300 goes to block+80 through the shared tail. That tail also stores
                // R6 (0) at block+60.
                uint lhs = ctx.R5;
                uint rhs = 235u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34068220u, true);
            goto continue_at_0207D6FC;
        continue_at_0207D9AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068896u, 6, true);
            // This case calls FUN_02024700 with 8, 3 and 0. It ends with FUN_02024758 with 8 and 3
            // after the other steps. In between come FUN_0206C298, FUN_020743A8, FUN_020789B8 and
            // FUN_0205E780 with R0 = 2.
            ctx.R0 = 8u;
            ctx.R1 = 3u;
            ctx.R2 = 0u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 34068923u;
            Recomp.PushActiveCall(34068922u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068922u)) return;
        continue_at_0207D9BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068896u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33997464u, true);
            ctx.R14 = 34068927u;
            Recomp.PushActiveCall(34068926u);
            Funcs.FUN_0206C298(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068926u)) return;
        continue_at_0207D9BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068896u, 1, true) + CPUTiming.FetchCycles(34068928u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34030504u, true);
            ctx.R14 = 34068931u;
            Recomp.PushActiveCall(34068930u);
            Funcs.FUN_020743A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068930u)) return;
        continue_at_0207D9C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068928u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 34068935u;
            Recomp.PushActiveCall(34068934u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068934u)) return;
        continue_at_0207D9C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068928u, 3, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 34068941u;
            Recomp.PushActiveCall(34068940u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068940u)) return;
        continue_at_0207D9CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068928u, 10, true);
            // The block byte at +1 is set to 1, which is the value the count test at 0x0207D8AC
            // looks for. Block+120 gets 72 and block+72 gets 51 before FUN_02078AD8 is called with
            // R0 = 0 and R1 = 0.
            ctx.R0 = 1u;
            Memory.Write8(ctx.R4 + 1u, (byte)ctx.R0);
            ctx.R0 = 72u;
            Memory.Write32(ctx.R4 + 120u, ctx.R0);
            ctx.R0 = 51u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.R0 = 0u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
            ctx.R14 = 34068961u;
            Recomp.PushActiveCall(34068960u);
            Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068960u)) return;
        continue_at_0207D9E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068960u, 6, true);
            // The entry count at 35276912 is set to 12. Block+48 is copied to block+32. R7 = R5 -
            // 1 = -1 is the fill value for unused slots and R6 = 2 is the flag for used slots. The
            // loop walks R5 from 0.
            ctx.R0 = 12u;
            Memory.Write32(ctx.R7, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 48u);
            ctx.R7 = ctx.R5 - 1u;
            Memory.Write32(ctx.R4 + 32u, ctx.R0);
            ctx.R6 = 2u;
        continue_at_0207D9EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068960u, 3, true);
            Recomp.NoteBlock(ctx, 34068972u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34068972u);
            {
                // Each index 0 to 11 is passed to FUN_0205E9AC. A nonzero result sets A[R5] = R5
                // and B[R5] = 2. A zero result sets A[R5] = -1 and B[R5] = 0.
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33941932u, true);
            ctx.R14 = 34068979u;
            Recomp.PushActiveCall(34068978u);
            Funcs.FUN_0205E9AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34068978u)) return;
        continue_at_0207D9F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068960u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068994u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34068960u, 5, true) + CPUTiming.FetchCycles(34068992u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34069188u);
                ctx.R0 = 35276936u;
                ctx.R1 = ctx.R5 << 2;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34069196u);
                ctx.R0 = 35276984u;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34069006u, true);
                goto continue_at_0207DA0E;
            }
        continue_at_0207DA02:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068992u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069188u);
            ctx.R1 = 35276936u;
            ctx.R0 = ctx.R5 << 2;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069196u);
            ctx.R1 = 35276984u;
            ctx.R2 = 0u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
        continue_at_0207DA0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34068992u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            {
                // The loop makes 12 passes, covering every slot of both tables.
                uint lhs = ctx.R5;
                uint rhs = 12u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34068972u, true);
                goto continue_at_0207D9EC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34068992u, 6, true) + CPUTiming.FetchCycles(34069024u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069200u);
            // R0 = 9 << 6 = 576 is added to the word at 35250668. FUN_0206A5FC is called with that
            // address in R0, R1 = 1 and R2 = 54. If the result is nonzero, FUN_020D3720 is called
            // with R0 = 0.
            ctx.R0 = 35250668u;
            ctx.R2 = 54u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 9u;
            ctx.R0 = ctx.R0 << 6;
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990140u, true);
            ctx.R14 = 34069031u;
            Recomp.PushActiveCall(34069030u);
            Funcs.FUN_0206A5FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069030u)) return;
        continue_at_0207DA26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069024u, 2, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069040u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069024u, 3, true);
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34420512u, true);
                ctx.R14 = 34069041u;
                Recomp.PushActiveCall(34069040u);
                Funcs.FUN_020D3720(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069040u)) return;
            }
        continue_at_0207DA30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069024u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34065712u, true);
            ctx.R14 = 34069045u;
            Recomp.PushActiveCall(34069044u);
            Funcs.FUN_0207CD30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069044u)) return;
        continue_at_0207DA34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069024u, 6, true) + CPUTiming.FetchCycles(34069056u, 2, true);
            // Block+32 times 4 indexes both tables. FUN_0207B5E0 gets R0 = A[block+32] and R1 =
            // B[block+32].
            ctx.R0 = Loads.Word(ctx.R4 + 32u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069196u);
            ctx.R1 = 35276984u;
            {
                uint tmp = ctx.R0 << 2;
                ctx.N = ((int)tmp) < 0;
                ctx.Z = tmp == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R2 = tmp;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069188u);
            ctx.R0 = 35276936u;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34059744u, true);
            ctx.R14 = 34069061u;
            Recomp.PushActiveCall(34069060u);
            Funcs.FUN_0207B5E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069060u)) return;
        continue_at_0207DA44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069056u, 7, true);
            // 5 << 6 = 320 is stored at block+80.
            ctx.R0 = 5u;
            {
                uint tmp = ctx.R0 << 6;
                ctx.C = (ctx.R0 & 0x4000000u) != 0u;
                ctx.R0 = tmp;
            }
            Memory.Write32(ctx.R4 + 80u, ctx.R0);
            ctx.R0 = 8u;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768u, true);
            ctx.R14 = 34069075u;
            Recomp.PushActiveCall(34069074u);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069074u)) return;
        continue_at_0207DA52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069056u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207DA54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069056u, 6, true) + CPUTiming.FetchCycles(34069088u, 2, true);
            // This case calls FUN_0207E1F4 with R0 = 99, R1 = SP+40, R2 = SP+44 and R3 = 0. A
            // nonzero result goes to the halfword scan at 0x0207DA9A. A zero result takes one of
            // two paths, chosen by the block byte at +3.
            ctx.R0 = 99u;
            ctx.R1 = ctx.R13 + 40u;
            ctx.R2 = ctx.R13 + 44u;
            ctx.R3 = 0u;
            ctx.R6 = 99u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34071028u, true);
            ctx.R14 = 34069093u;
            Recomp.PushActiveCall(34069092u);
            Funcs.FUN_0207E1F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069092u)) return;
        continue_at_0207DA64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069088u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069146u, true);
                goto continue_at_0207DA9A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069088u, 3, true);
            // If the block byte at +3 is set, only FUN_020CCE08 with R0 = 0 is called, and the
            // case then stores 200 at block+80. The case at 0x0207D87A sets that byte to 1.
            ctx.R0 = Memory.Read8(ctx.R4 + 3u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069138u, true);
                goto continue_at_0207DA92;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069088u, 5, true);
            // SP+64 is the buffer for the chain that follows. FUN_0203C8C0 gets R0 = SP+64 and R1
            // = 99. FUN_020750A0 gets R0 = SP+64. FUN_02025A28 gets R0 = 10 and R1 = the previous
            // result.
            ctx.R7 = ctx.R13 + 64u;
            ctx.R0 = ctx.R7;
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 34069113u;
            Recomp.PushActiveCall(34069112u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069112u)) return;
        continue_at_0207DA78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069088u, 3, true);
            {
                uint lhs = ctx.R7;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 34069119u;
            Recomp.PushActiveCall(34069118u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069118u)) return;
        continue_at_0207DA7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069088u, 1, true) + CPUTiming.FetchCycles(34069120u, 3, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R1 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 34069127u;
            Recomp.PushActiveCall(34069126u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069126u)) return;
        continue_at_0207DA86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069120u, 5, true);
            // R1 = 99 + 202 = 301 and R0 = R5 = 0 for FUN_0205CEA8. The sibling case at 0x0207DAF2
            // passes 42 at the same point.
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R5;
            {
                uint lhs = ctx.R1;
                uint rhs = 202u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 34069137u;
            Recomp.PushActiveCall(34069136u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069136u)) return;
        continue_at_0207DA90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069120u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069144u, true);
            goto continue_at_0207DA98;
        continue_at_0207DA92:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069120u, 3, true);
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34393608u, true);
            ctx.R14 = 34069145u;
            Recomp.PushActiveCall(34069144u);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069144u)) return;
        continue_at_0207DA98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069120u, 1, true);
            // Both branches of this case finish at 0x0207D97E, which stores 200 at block+80 and
            // leaves through the epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(34068862u, true);
            goto continue_at_0207D97E;
        continue_at_0207DA9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069120u, 3, true);
            // The scan reads six halfwords at 35256342, 35256342 + 2 and so on up to + 10. R5 is
            // still 0 and is set to 1 by the first nonzero halfword.
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069204u);
            ctx.R1 = 35256342u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34069210u, true);
            goto continue_at_0207DADA;
        continue_at_0207DAA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069152u, 4, true);
            Recomp.NoteBlock(ctx, 34069152u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34069152u);
            // The first nonzero halfword stops the scan at once, so R5 only records whether any
            // nonzero halfword exists, not how many there are.
            ctx.R0 = ctx.R2 << 1;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069208u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069152u, 2, true);
                ctx.R5 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34069214u, true);
                goto continue_at_0207DADE;
            }
        continue_at_0207DAD8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069184u, 1, true);
            ctx.R2 = ctx.R2 + 1u;
        continue_at_0207DADA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069184u, 2, true);
            {
                uint lhs = ctx.R2;
                uint rhs = 6u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069152u, true);
                goto continue_at_0207DAA0;
            }
        continue_at_0207DADE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069184u, 1, true) + CPUTiming.FetchCycles(34069216u, 1, true);
            {
                // If all six halfwords are zero, control goes to 0x0207DAEC, which calls
                // FUN_0205CEA8 with 0 and 341 and then stores 200. Otherwise block+72 gets 20,
                // FUN_0207CDCC is called with R0 = 20 still in place, and the case exits.
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069228u, true);
                goto continue_at_0207DAEC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069216u, 4, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 20u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34065868u, true);
            ctx.R14 = 34069227u;
            Recomp.PushActiveCall(34069226u);
            Funcs.FUN_0207CDCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069226u)) return;
        continue_at_0207DAEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069216u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207DAEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069216u, 3, true);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069572u);
            ctx.R1 = 341u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34068858u, true);
            goto continue_at_0207D97A;
        continue_at_0207DAF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069216u, 7, true);
            // This mirrors the case at 0x0207DA54, with buffers at SP+32, SP+36 and SP+48 instead
            // of SP+40, SP+44 and SP+64. Its nonzero FUN_0207E1F4 result leads to the list rebuild
            // at 0x0207DB34 rather than to a halfword scan.
            ctx.R0 = 99u;
            ctx.R1 = ctx.R13 + 32u;
            ctx.R2 = ctx.R13 + 36u;
            ctx.R3 = 0u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34071028u, true);
            ctx.R14 = 34069249u;
            Recomp.PushActiveCall(34069248u);
            Funcs.FUN_0207E1F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069248u)) return;
        continue_at_0207DB00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069248u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069300u, true);
                goto continue_at_0207DB34;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069248u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 3u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069292u, true);
                goto continue_at_0207DB2C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069248u, 5, true);
            ctx.R6 = ctx.R13 + 48u;
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 99u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
            ctx.R14 = 34069269u;
            Recomp.PushActiveCall(34069268u);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069268u)) return;
        continue_at_0207DB14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069248u, 3, true);
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
            ctx.R14 = 34069275u;
            Recomp.PushActiveCall(34069274u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069274u)) return;
        continue_at_0207DB1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069248u, 3, true) + CPUTiming.FetchCycles(34069280u, 1, true);
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R1 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
            ctx.R14 = 34069283u;
            Recomp.PushActiveCall(34069282u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069282u)) return;
        continue_at_0207DB22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069280u, 4, true);
            {
                // R0 = R5 = 0 and R1 = 42 for FUN_0205CEA8. This path then stores 200 at block+80
                // through 0x0207DB32 and 0x0207D97E.
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 42u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 34069291u;
            Recomp.PushActiveCall(34069290u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069290u)) return;
        continue_at_0207DB2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069280u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069298u, true);
            goto continue_at_0207DB32;
        continue_at_0207DB2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069280u, 3, true);
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34393608u, true);
            ctx.R14 = 34069299u;
            Recomp.PushActiveCall(34069298u);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069298u)) return;
        continue_at_0207DB32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069280u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34068862u, true);
            goto continue_at_0207D97E;
        continue_at_0207DB34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069280u, 6, true) + CPUTiming.FetchCycles(34069312u, 2, true);
            // Block+120 gets 28 and block+72 gets 5. FUN_02078AD8 is called with R0 = 0 and R1 =
            // 0. R5 = 0 is stored as the entry count at 35276912 before the list below is rebuilt.
            ctx.R0 = 28u;
            Memory.Write32(ctx.R4 + 120u, ctx.R0);
            ctx.R0 = 5u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                uint lhs = ctx.R5;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34048728u, true);
            ctx.R14 = 34069317u;
            Recomp.PushActiveCall(34069316u);
            Funcs.FUN_02078AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069316u)) return;
        continue_at_0207DB44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069312u, 10, true);
            // Block+108 = 2 selects entry 2, and the word at 35250688 plus 96 (2 * 48) is that
            // entry's address. R2 = 28 + 252 = 280 is the third argument to FUN_0206BF14, whose
            // result is kept in R12.
            ctx.R2 = 28u;
            Memory.Write32(ctx.R7, ctx.R5);
            ctx.R0 = 2u;
            Memory.Write32(ctx.R4 + 108u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 96u;
            {
                uint lhs = ctx.R2;
                uint rhs = 252u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 34069337u;
            Recomp.PushActiveCall(34069336u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069336u)) return;
        continue_at_0207DB58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069312u, 4, true) + CPUTiming.FetchCycles(34069344u, 11, true);
            // R12 is the base for the 48-byte writes at 0x0207DBF8, and it is the only register
            // not overwritten before them. The current entry also gets 10 at +20.
            ctx.R12 = ctx.R0;
            ctx.R3 = Loads.Word(ctx.R4 + 108u);
            ctx.R2 = 48u;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = 10u;
            ctx.R0 = ctx.R0 + ctx.R2;
            Memory.Write32(ctx.R0 + 20u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069576u);
            // The unsigned byte at 35256244 times 12 selects a 12-byte row at 35256512, which is
            // kept in R6 for both passes. A byte of 2 selects the row at 35256536, for example. R0
            // is the current count, 0 at this point.
            ctx.R1 = 35256244u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069580u);
            ctx.R0 = 35256512u;
            ctx.R2 = Memory.Read8(ctx.R1);
            ctx.R1 = 12u;
            ctx.R1 = ctx.R2 * ctx.R1;
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R7);
        continue_at_0207DB76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069344u, 5, true) + CPUTiming.FetchCycles(34069376u, 5, true);
            Recomp.NoteBlock(ctx, 34069366u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34069366u);
            // Each of the seven 16-byte list rows at 35277320 is first marked -1. The first pass
            // then appends R5 when its byte at 34535916 + R5 is zero or is missing from the chosen
            // row. Since R0 never exceeds R5, the -1 write cannot overwrite an entry that has
            // already been appended.
            ctx.R2 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069584u);
            ctx.R1 = 35277320u;
            ctx.R3 = ctx.R5 << 4;
            ctx.R2 = ~ctx.R2;
            Memory.Write32(ctx.R1 + ctx.R3, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069588u);
            ctx.R1 = 34535916u;
            ctx.R4 = 0u;
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R5);
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069406u, true);
                goto continue_at_0207DB9E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069376u, 2, true);
            ctx.R3 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34069402u, true);
            goto continue_at_0207DB9A;
        continue_at_0207DB8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069376u, 3, true);
            Recomp.NoteBlock(ctx, 34069390u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34069390u);
            // The row search stops at the first byte equal to the value, with R4 = 1. Passing all
            // 12 bytes without a match leaves R4 at 0.
            ctx.R1 = Memory.Read8(ctx.R6 + ctx.R3);
            ctx.Z = ctx.R2 == ctx.R1;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069400u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069376u, 2, true);
                ctx.R4 = ctx.R4 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34069406u, true);
                goto continue_at_0207DB9E;
            }
        continue_at_0207DB98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069376u, 1, true);
            ctx.R3 = ctx.R3 + 1u;
        continue_at_0207DB9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069376u, 2, true);
            {
                uint lhs = ctx.R3;
                uint rhs = 12u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069390u, true);
                goto continue_at_0207DB8E;
            }
        continue_at_0207DB9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069376u, 1, true) + CPUTiming.FetchCycles(34069408u, 1, true);
            // An index is appended at row R0 of 35277320 only when R4 is 0. The count at 35276912
            // is incremented and stored on each append.
            ctx.Z = ctx.R4 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069420u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069408u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34069584u);
                ctx.R1 = 35277320u;
                ctx.R2 = ctx.R0 << 4;
                Memory.Write32(ctx.R1 + ctx.R2, ctx.R5);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R7, ctx.R0);
            }
        continue_at_0207DBAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069408u, 3, true);
            // The first pass covers indices 0 to 6. The second pass below reloads the count and
            // walks the same seven indices.
            ctx.R5 = ctx.R5 + 1u;
            {
                uint lhs = ctx.R5;
                uint rhs = 7u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069366u, true);
                goto continue_at_0207DB76;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069408u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069592u);
            ctx.R0 = 35276912u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069588u);
            ctx.R7 = 34535916u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R3 = 0u;
        continue_at_0207DBBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069408u, 3, true) + CPUTiming.FetchCycles(34069440u, 1, true);
            Recomp.NoteBlock(ctx, 34069434u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34069434u);
            // The second pass appends exactly the indices the first pass skipped: those whose byte
            // is nonzero and present in the row. Each index is appended once, so the count ends at
            // 7. With bytes {0, 3, 5, 0, 0, 0, 0} and a row containing 3 but not 5, the order is
            // 0, 2, 3, 4, 5, 6, 1, for example.
            ctx.R2 = Memory.Read8(ctx.R7 + ctx.R3);
            ctx.R5 = 0u;
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069462u, true);
                goto continue_at_0207DBD6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 2, true);
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34069458u, true);
            goto continue_at_0207DBD2;
        continue_at_0207DBC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 3, true);
            Recomp.NoteBlock(ctx, 34069446u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34069446u);
            ctx.R1 = Memory.Read8(ctx.R6 + ctx.R4);
            ctx.Z = ctx.R2 == ctx.R1;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069456u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 2, true);
                ctx.R5 = ctx.R5 + 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34069462u, true);
                goto continue_at_0207DBD6;
            }
        continue_at_0207DBD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        continue_at_0207DBD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 2, true);
            {
                uint lhs = ctx.R4;
                uint rhs = 12u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069446u, true);
                goto continue_at_0207DBC6;
            }
        continue_at_0207DBD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 2, true);
            ctx.Z = ctx.R5 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069478u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069440u, 3, true) + CPUTiming.FetchCycles(34069472u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34069584u);
                ctx.R1 = 35277320u;
                ctx.R2 = ctx.R0 << 4;
                // The append stores the index R3 at row R0 and writes the incremented count back
                // to 35276912.
                Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34069592u);
                ctx.R1 = 35276912u;
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32(ctx.R1, ctx.R0);
            }
        continue_at_0207DBE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069472u, 3, true);
            ctx.R3 = ctx.R3 + 1u;
            {
                uint lhs = ctx.R3;
                uint rhs = 7u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069434u, true);
                goto continue_at_0207DBBA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069472u, 6, true);
            // R3 = 1 and R6 = 0 are the two values stored at +64. R7 = 1 - 2 = -1 is the marker
            // for an empty list row. R0 = 34536528 is a word table indexed by list values.
            ctx.R5 = 0u;
            ctx.R3 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069596u);
            ctx.R0 = 34536528u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069584u);
            ctx.R1 = 35277320u;
            ctx.R6 = ctx.R5;
            ctx.R7 = ctx.R3 - 2u;
        continue_at_0207DBF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069472u, 4, true) + CPUTiming.FetchCycles(34069504u, 6, true);
            Recomp.NoteBlock(ctx, 34069496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34069496u);
            // For each of the seven list rows, 1 is first written at R12 + 48*R5 + 64. If the
            // row's value is not -1, that value times 4 indexes the word table at 34536528; the
            // word read is stored at +60 and the +64 word becomes 0.
            ctx.R2 = 48u;
            ctx.R4 = ctx.R5;
            ctx.R4 = ctx.R2 * ctx.R4;
            ctx.R2 = ctx.R12;
            ctx.R2 = ctx.R2 + ctx.R4;
            Memory.Write32(ctx.R2 + 64u, ctx.R3);
            ctx.R4 = ctx.R5 << 4;
            ctx.R4 = Loads.Word(ctx.R1 + ctx.R4);
            ctx.Z = ctx.R4 == ctx.R7;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069524u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34069504u, 4, true);
                ctx.R4 = ctx.R4 << 2;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R4);
                Memory.Write32(ctx.R2 + 60u, ctx.R4);
                Memory.Write32(ctx.R2 + 64u, ctx.R6);
            }
        continue_at_0207DC14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069504u, 5, true);
            // R2 and R4 are loaded again with 35250688 and the block base on every pass, so they
            // are correct when the loop exits after seven passes.
            ctx.R5 = ctx.R5 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069600u);
            ctx.R2 = 35250688u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34069604u);
            ctx.R4 = 35276784u;
            {
                uint lhs = ctx.R5;
                uint rhs = 7u;
                uint result = lhs - rhs;
                ctx.N = ((int)result) < 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result) & 0x80000000u) != 0u;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34069496u, true);
                goto continue_at_0207DBF8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34069504u, 1, true) + CPUTiming.FetchCycles(34069536u, 7, true);
            // The current entry, the word at 35250688 plus block+108 times 48, is passed to
            // FUN_0206A638 with R1 = 1. After that, block+80 gets 101 and block+60 gets 0.
            ctx.R1 = Loads.Word(ctx.R4 + 108u);
            ctx.R0 = 48u;
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R1 = 1u;
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R0;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result) & 0x80000000u) != 0u;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 34069551u;
            Recomp.PushActiveCall(34069550u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069550u)) return;
        continue_at_0207DC2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069536u, 5, true);
            ctx.R0 = 101u;
            Memory.Write32(ctx.R4 + 80u, ctx.R0);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 60u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34069568u, true);
            goto continue_at_0207DC40;
        continue_at_0207DC38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34069536u, 4, true);
            // 41 << 4 = 656 is the argument to FUN_0207E3B8. The call's resume address, 34069568,
            // is the epilogue label itself, so control falls straight into the exit path.
            ctx.R0 = 41u;
            {
                uint tmp = ctx.R0 << 4;
                ctx.N = ((int)tmp) < 0;
                ctx.Z = tmp == 0u;
                ctx.C = (ctx.R0 & 0x10000000u) != 0u;
                ctx.R0 = tmp;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34071480u, true);
            ctx.R14 = 34069569u;
            Recomp.PushActiveCall(34069568u);
            Funcs.FUN_0207E3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34069568u)) return;
        continue_at_0207DC40:
            uint returnAddress;
            uint target;
            do
            {
                // The epilogue frees the 100-byte frame, restores R4 to R7, and takes the saved
                // R14 as the return address. It then moves SP past the 20 bytes of saved
                // registers. Reading them in the order they were written keeps each register
                // paired with its own saved value.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34069568u, 2, true);
                ctx.R13 = ctx.R13 + 100u;
                {
                    uint tmp = ctx.R13;
                    ctx.R4 = Memory.Read32(tmp);
                    ctx.R5 = Memory.Read32(tmp + 4u);
                    ctx.R6 = Memory.Read32(tmp + 8u);
                    ctx.R7 = Memory.Read32(tmp + 12u);
                    returnAddress = Memory.Read32(tmp + 16u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 5, false);
                    ctx.R13 = tmp + 20u;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // A return address equal to the one this method was entered with is a plain
                // return. All other values are dispatched below as jumps.
                if ((returnAddress & ~1u) == callerReturn) goto L_done;

                target = returnAddress & ~1u;
                // A popped address that names a label inside this method resumes there. The switch
                // has no case for 34069568, the epilogue's own address, so that value falls out of
                // the switch and repeats the pop through the loop condition.
                switch (target)
                {
                case 34067558u:
                    goto continue_at_0207D466;
                case 34067596u:
                    goto continue_at_0207D48C;
                case 34067618u:
                    goto continue_at_0207D4A2;
                case 34067628u:
                    goto continue_at_0207D4AC;
                case 34067630u:
                    goto continue_at_0207D4AE;
                case 34067634u:
                    goto continue_at_0207D4B2;
                case 34067640u:
                    goto continue_at_0207D4B8;
                case 34067708u:
                    goto continue_at_0207D4FC;
                case 34067726u:
                    goto continue_at_0207D50E;
                case 34067782u:
                    goto continue_at_0207D546;
                case 34067798u:
                    goto continue_at_0207D556;
                case 34067834u:
                    goto continue_at_0207D57A;
                case 34067874u:
                    goto continue_at_0207D5A2;
                case 34067878u:
                    goto continue_at_0207D5A6;
                case 34067944u:
                    goto continue_at_0207D5E8;
                case 34067950u:
                    goto continue_at_0207D5EE;
                case 34067956u:
                    goto continue_at_0207D5F4;
                case 34067962u:
                    goto continue_at_0207D5FA;
                case 34068062u:
                    goto continue_at_0207D65E;
                case 34068084u:
                    goto continue_at_0207D674;
                case 34068086u:
                    goto continue_at_0207D676;
                case 34068104u:
                    goto continue_at_0207D688;
                case 34068134u:
                    goto continue_at_0207D6A6;
                case 34068136u:
                    goto continue_at_0207D6A8;
                case 34068158u:
                    goto continue_at_0207D6BE;
                case 34068162u:
                    goto continue_at_0207D6C2;
                case 34068220u:
                    goto continue_at_0207D6FC;
                case 34068226u:
                    goto continue_at_0207D702;
                case 34068258u:
                    goto continue_at_0207D722;
                case 34068338u:
                    goto continue_at_0207D772;
                case 34068342u:
                    goto continue_at_0207D776;
                case 34068388u:
                    goto continue_at_0207D7A4;
                case 34068392u:
                    goto continue_at_0207D7A8;
                case 34068394u:
                    goto continue_at_0207D7AA;
                case 34068410u:
                    goto continue_at_0207D7BA;
                case 34068442u:
                    goto continue_at_0207D7DA;
                case 34068450u:
                    goto continue_at_0207D7E2;
                case 34068458u:
                    goto continue_at_0207D7EA;
                case 34068472u:
                    goto continue_at_0207D7F8;
                case 34068474u:
                    goto continue_at_0207D7FA;
                case 34068478u:
                    goto continue_at_0207D7FE;
                case 34068534u:
                    goto continue_at_0207D836;
                case 34068554u:
                    goto continue_at_0207D84A;
                case 34068578u:
                    goto continue_at_0207D862;
                case 34068582u:
                    goto continue_at_0207D866;
                case 34068586u:
                    goto continue_at_0207D86A;
                case 34068588u:
                    goto continue_at_0207D86C;
                case 34068594u:
                    goto continue_at_0207D872;
                case 34068602u:
                    goto continue_at_0207D87A;
                case 34068622u:
                    goto continue_at_0207D88E;
                case 34068664u:
                    goto continue_at_0207D8B8;
                case 34068676u:
                    goto continue_at_0207D8C4;
                case 34068736u:
                    goto continue_at_0207D900;
                case 34068774u:
                    goto continue_at_0207D926;
                case 34068776u:
                    goto continue_at_0207D928;
                case 34068796u:
                    goto continue_at_0207D93C;
                case 34068800u:
                    goto continue_at_0207D940;
                case 34068850u:
                    goto continue_at_0207D972;
                case 34068858u:
                    goto continue_at_0207D97A;
                case 34068862u:
                    goto continue_at_0207D97E;
                case 34068868u:
                    goto continue_at_0207D984;
                case 34068910u:
                    goto continue_at_0207D9AE;
                case 34068972u:
                    goto continue_at_0207D9EC;
                case 34068994u:
                    goto continue_at_0207DA02;
                case 34069006u:
                    goto continue_at_0207DA0E;
                case 34069040u:
                    goto continue_at_0207DA30;
                case 34069076u:
                    goto continue_at_0207DA54;
                case 34069138u:
                    goto continue_at_0207DA92;
                case 34069144u:
                    goto continue_at_0207DA98;
                case 34069146u:
                    goto continue_at_0207DA9A;
                case 34069152u:
                    goto continue_at_0207DAA0;
                case 34069208u:
                    goto continue_at_0207DAD8;
                case 34069210u:
                    goto continue_at_0207DADA;
                case 34069214u:
                    goto continue_at_0207DADE;
                case 34069228u:
                    goto continue_at_0207DAEC;
                case 34069234u:
                    goto continue_at_0207DAF2;
                case 34069292u:
                    goto continue_at_0207DB2C;
                case 34069298u:
                    goto continue_at_0207DB32;
                case 34069300u:
                    goto continue_at_0207DB34;
                case 34069366u:
                    goto continue_at_0207DB76;
                case 34069390u:
                    goto continue_at_0207DB8E;
                case 34069400u:
                    goto continue_at_0207DB98;
                case 34069402u:
                    goto continue_at_0207DB9A;
                case 34069406u:
                    goto continue_at_0207DB9E;
                case 34069420u:
                    goto continue_at_0207DBAC;
                case 34069434u:
                    goto continue_at_0207DBBA;
                case 34069446u:
                    goto continue_at_0207DBC6;
                case 34069456u:
                    goto continue_at_0207DBD0;
                case 34069458u:
                    goto continue_at_0207DBD2;
                case 34069462u:
                    goto continue_at_0207DBD6;
                case 34069478u:
                    goto continue_at_0207DBE6;
                case 34069496u:
                    goto continue_at_0207DBF8;
                case 34069524u:
                    goto continue_at_0207DC14;
                case 34069560u:
                    goto continue_at_0207DC38;
                }
            }
            while (target == 34069568u);

            // 34067542 is 0x0207D456 and 34067542 + 2066 is 34069608 (0x0207DC68). An address in
            // that range that matched no label is inside this method but cannot be resumed, so
            // JumpError is raised. The entry address 0x0207D454 itself falls outside this range.
            if ((returnAddress & ~1u) - 34067542u < 2066u)
            {
                throw Recomp.JumpError("FUN_0207D454", 34069570u, returnAddress);
            }
            {
                // Any other address is handed to IndirectJump, so control continues at that
                // target. R14 is saved before the jump, and TailJump then gets that saved value
                // and this method's own caller return.
                uint calleeReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, calleeReturnAddr, callerReturn);
            }
        L_done:;
            // CPSR bit 5, the Thumb state bit, is replaced by bit 0 of the return address. All
            // other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnAddress & 1u) << 5), 0xff);
        }
    }
}

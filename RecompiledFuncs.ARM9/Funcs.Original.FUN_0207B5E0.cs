/*
 * Builds one of two halfword output records from tables indexed by the value in R0, with R1
 * choosing which record to build. All work goes through the emulated registers and memory held in
 * ctx. The method pushes R4–R7 and the return value, reserves a 116-byte local frame, and uses a
 * jump table to send modes 0 to 3 either to a short record returned by FUN_020B4BDC(0) or to a
 * longer one returned by FUN_020B4BDC(16); modes above 3 build nothing. The long path first stages
 * nine 16-byte entries at 35277320, then walks them to fill five nine-slot halfword arrays in its
 * output. Each normal path ends by calling FUN_020B4C30(1), popping the saved registers and
 * returning, and every call site can be left early and later re-entered through the resume checks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 as an index into source tables and R1 as a mode. Layout of the local frame
            /// at R13 after the prologue: +0 holds the mode, +4 the outer loop index of the long
            /// path, +8 a source cursor on the short path, and +12 the FUN_02079F90 result. +16,
            /// +24 and +32 are buffers filled by FUN_02075D84 and FUN_02075FE4, and +84 and +100
            /// are buffers filled by FUN_0203C8C0.
            /// </summary>
            public static void FUN_0207B5E0(RecompContext ctx)
            {
                Recomp.NoteEntry((uint)34059744);
                // The caller's return value with bit 0 cleared. The epilogue compares the popped
                // return value against it to tell an ordinary return from a jump to somewhere
                // else.
                uint @as = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, the first TakePendingResume that accepts its value
                // jumps straight to that label. This skips the prologue, the push and the mode
                // check, so the body relies on ctx and the emulated stack still holding the frame
                // as it was at that point. Each value matches a call site or loop head below. If
                // none accepts, execution starts from the top as usual.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume((uint)34059778))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume((uint)34059786))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume((uint)34059814))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume((uint)34059818))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume((uint)34059830))
                    {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume((uint)34059842))
                    {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume((uint)34059850))
                    {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume((uint)34059886))
                    {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume((uint)34059900))
                    {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume((uint)34059932))
                    {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume((uint)34059946))
                    {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume((uint)34059952))
                    {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume((uint)34059962))
                    {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume((uint)34059964))
                    {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume((uint)34059972))
                    {
                        goto L14;
                    }
                    if (Recomp.TakePendingResume((uint)34059984))
                    {
                        goto L15;
                    }
                    if (Recomp.TakePendingResume((uint)34059998))
                    {
                        goto L16;
                    }
                    if (Recomp.TakePendingResume((uint)34060006))
                    {
                        goto L17;
                    }
                    if (Recomp.TakePendingResume((uint)34060016))
                    {
                        goto L18;
                    }
                    if (Recomp.TakePendingResume((uint)34060036))
                    {
                        goto L19;
                    }
                    if (Recomp.TakePendingResume((uint)34060098))
                    {
                        goto L20;
                    }
                    if (Recomp.TakePendingResume((uint)34060122))
                    {
                        goto L21;
                    }
                    if (Recomp.TakePendingResume((uint)34060130))
                    {
                        goto L22;
                    }
                    if (Recomp.TakePendingResume((uint)34060138))
                    {
                        goto L23;
                    }
                    if (Recomp.TakePendingResume((uint)34060146))
                    {
                        goto L24;
                    }
                    if (Recomp.TakePendingResume((uint)34060186))
                    {
                        goto L25;
                    }
                    if (Recomp.TakePendingResume((uint)34060196))
                    {
                        goto L26;
                    }
                    if (Recomp.TakePendingResume((uint)34060242))
                    {
                        goto L27;
                    }
                    if (Recomp.TakePendingResume((uint)34060258))
                    {
                        goto L28;
                    }
                    if (Recomp.TakePendingResume((uint)34060296))
                    {
                        goto L29;
                    }
                    if (Recomp.TakePendingResume((uint)34060324))
                    {
                        goto L30;
                    }
                    if (Recomp.TakePendingResume((uint)34060326))
                    {
                        goto L31;
                    }
                    if (Recomp.TakePendingResume((uint)34060332))
                    {
                        goto L32;
                    }
                    if (Recomp.TakePendingResume((uint)34060334))
                    {
                        goto L33;
                    }
                    if (Recomp.TakePendingResume((uint)34060344))
                    {
                        goto L34;
                    }
                    if (Recomp.TakePendingResume((uint)34060354))
                    {
                        goto L35;
                    }
                    if (Recomp.TakePendingResume((uint)34060364))
                    {
                        goto L36;
                    }
                    if (Recomp.TakePendingResume((uint)34060396))
                    {
                        goto L37;
                    }
                    if (Recomp.TakePendingResume((uint)34060408))
                    {
                        goto L38;
                    }
                    if (Recomp.TakePendingResume((uint)34060418))
                    {
                        goto L39;
                    }
                    if (Recomp.TakePendingResume((uint)34060424))
                    {
                        goto L40;
                    }
                    if (Recomp.TakePendingResume((uint)34060434))
                    {
                        goto L41;
                    }
                    if (Recomp.TakePendingResume((uint)34060448))
                    {
                        goto L42;
                    }
                    if (Recomp.TakePendingResume((uint)34060458))
                    {
                        goto L43;
                    }
                    if (Recomp.TakePendingResume((uint)34060476))
                    {
                        goto L44;
                    }
                    if (Recomp.TakePendingResume((uint)34060482))
                    {
                        goto L45;
                    }
                    if (Recomp.TakePendingResume((uint)34060492))
                    {
                        goto L46;
                    }
                    if (Recomp.TakePendingResume((uint)34060494))
                    {
                        goto L47;
                    }
                    if (Recomp.TakePendingResume((uint)34060496))
                    {
                        goto L48;
                    }
                    if (Recomp.TakePendingResume((uint)34060508))
                    {
                        goto L49;
                    }
                    if (Recomp.TakePendingResume((uint)34060510))
                    {
                        goto L50;
                    }
                    if (Recomp.TakePendingResume((uint)34060516))
                    {
                        goto L51;
                    }
                    if (Recomp.TakePendingResume((uint)34060522))
                    {
                        goto L52;
                    }
                }
                // Charges the first block's fetch cycles and lets the scheduler run any due events
                // before state changes. The same NoteBlock and HandleEvents pair repeats at each
                // loop head, so events are also serviced while the loops below run.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059744u, 6, true);
                Recomp.NoteBlock(ctx, (uint)34059744);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34059744);
                }
                // Stores R4–R7 and R14 as five consecutive words below the stack pointer, lowest
                // register at the lowest address. L52 pops the same five words in the same order,
                // so the two sequences must change together.
                uint by = ctx.R13;
                uint @do = by - 20;
                Memory.Write32(@do, ctx.R4);
                Memory.Write32(@do + 4, ctx.R5);
                Memory.Write32(@do + 8, ctx.R6);
                Memory.Write32(@do + 12, ctx.R7);
                Memory.Write32(@do + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(@do, 5, true);
                ctx.R13 = by - 20;
                // Reserves the 116-byte local frame below the pushed registers. L52 adds exactly
                // 116 back before popping, so the two constants must stay equal.
                ctx.R13 = ctx.R13 - 116;
                // The index from R0 moves into R5, which the method keeps across calls. The mode
                // from R1 is parked at [sp+0] because L19 reads it again after several calls have
                // overwritten R0–R3.
                ctx.R5 = ctx.R0;
                Memory.Write32(ctx.R13, ctx.R1);
                uint @if = ctx.R1;
                // Unsigned compare of the mode with 3. C set and Z clear means higher, so mode 4
                // and up, including negative values that read as large unsigned numbers, go
                // straight to the exit at L12 with nothing built.
                uint @in = 3u;
                uint @is = @if - @in;
                ctx.Z = @is == 0;
                ctx.C = @if >= @in;
                ctx.V = (int)((@if ^ @in) & (@if ^ @is)) < 0;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059962u, true);
                    goto L12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059744u, 7, true);
                // Jump-table lookup for modes 0 to 3. The entry is the halfword at 34059764 +
                // 2*mode + 6, sign-extended from 16 bits and added to 34059772. An entry of 6
                // would give 34059778, which is L0, and 192 would give 34059964, which is L13; any
                // other sum throws.
                ctx.R0 = ctx.R1;
                uint on = ctx.R0;
                uint @or = ctx.R0;
                uint @add = on + @or;
                ctx.V = (int)((on ^ @add) & (@or ^ @add)) < 0;
                ctx.R0 = @add;
                ctx.R0 = ctx.R0 + 34059764;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                uint @and = (uint)((int)ctx.R0 >> 16);
                ctx.C = (ctx.R0 & 0x00008000u) != 0u;
                ctx.R0 = @and;
                uint eik = (uint)(34059772u + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(eik, true);
                uint eil = eik & 0xFFFFFFFEu;
                // Bit 0 is cleared before matching so that a target with its low bit set still
                // lands on its label.
                switch (eil)
                {
                    case (uint)34059778:
                        goto L0;
                    case (uint)34059964:
                        goto L13;
                    default:
                        // A computed target other than the two label values cannot be followed, so
                        // SwitchError is thrown with the method name, the table's base value and
                        // the raw target.
                        throw Recomp.SwitchError("FUN_0207B5E0", (uint)34059768, eik);
                }
            // Short-record path. R6 is zeroed first because it is both the loop counter at L3 and
            // the source of the R6 - 1 sentinel tested below. FUN_020B4BDC is called with R0 = 0,
            // and its result becomes the output pointer in R4.
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059776u, 4, true);
                ctx.R6 = 0u;
                uint eim = 0u;
                ctx.N = (int)eim < 0;
                ctx.Z = eim == 0;
                ctx.R0 = eim;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34294748u, true);
                // Call pattern used at every call site. R14 gets the site value plus one, so bit 0
                // is set for the return. The site is pushed on the active-call stack for the
                // duration of the call. Afterwards, if an unwind is under way and TryResumeAt does
                // not claim this site, the method returns at once without popping its frame.
                // Otherwise control falls into the next label, which is also where a pending
                // resume for this site enters.
                ctx.R14 = (uint)34059787;
                Recomp.PushActiveCall((uint)34059786);
                FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059786))
                {
                    return;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059776u, 4, true);
                // Compares the index with R6 - 1, which is 0xFFFFFFFF while R6 is 0. That index
                // builds nothing and goes to the exit, even though R4 already holds the
                // FUN_020B4BDC result.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R6 - 1;
                uint ein = ctx.R5;
                uint eio = ctx.R0;
                uint eip = ein - eio;
                ctx.Z = eip == 0;
                ctx.C = ein >= eio;
                ctx.V = (int)((ein ^ eio) & (ein ^ eip)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059962u, true);
                    goto L12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059776u, 7, true) + CPUTiming.FetchCycles((uint)34059808u, 3, true);
                // Source records on this path are 112 bytes each, starting at 35261388, so R5
                // becomes the record for the index. For index 2 that is 35261388 + 224 = 35261612.
                // From here on R5 holds the record address instead of the raw index.
                ctx.R0 = 112u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060528u);
                ctx.R1 = 35261388u;
                uint eiq = ctx.R5 * ctx.R0;
                ctx.R0 = eiq;
                ctx.R5 = ctx.R1 + ctx.R0;
                // Byte 13 of the record is widened into the first halfword of the output.
                // FUN_0203C1A0 is then called with the output plus 2 in R0 and the record in R1.
                ctx.R0 = Memory.Read8(ctx.R5 + 13);
                ctx.R1 = ctx.R5;
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
                uint eir = ctx.R4;
                uint eis = 2u;
                uint eit = eir + eis;
                ctx.N = (int)eit < 0;
                ctx.Z = eit == 0;
                ctx.C = eit < eir;
                ctx.V = (int)((eir ^ eit) & (eis ^ eit)) < 0;
                ctx.R0 = eit;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33800608u, true);
                ctx.R14 = (uint)34059815;
                Recomp.PushActiveCall((uint)34059814);
                FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059814))
                {
                    return;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059808u, 2, true);
                // Byte 12 of the record goes to output + 14. This store happens only after
                // FUN_0203C1A0 has returned.
                ctx.R0 = Memory.Read8(ctx.R5 + 12);
                Memory.Write16(ctx.R4 + 14, (ushort)ctx.R0);
            // Loop over i = R6 from 0 to 2. R7 = 2*i is the halfword stride shared by the sources
            // and destinations. The source cursor record + 2*i is saved at [sp+8] because the
            // calls overwrite R0 and L6 needs the cursor again. The halfword at record + 42 + 2*i
            // is passed to FUN_0208F184.
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059808u, 6, true);
                Recomp.NoteBlock(ctx, (uint)34059818);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34059818);
                }
                ctx.R7 = ctx.R6 << 1;
                uint eiu = ctx.R5;
                uint eiv = ctx.R7;
                uint eiw = eiu + eiv;
                ctx.N = (int)eiw < 0;
                ctx.Z = eiw == 0;
                ctx.C = eiw < eiu;
                ctx.V = (int)((eiu ^ eiw) & (eiv ^ eiw)) < 0;
                ctx.R0 = eiw;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R0 + 42);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34140548u, true);
                ctx.R14 = (uint)34059831;
                Recomp.PushActiveCall((uint)34059830);
                FUN_0208F184(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059830))
                {
                    return;
                }
            // The FUN_0208F184 result is stored at output + 16 + 2*i, and R7 now becomes the
            // output slot pointer output + 2*i for the rest of this pass. The same result goes in
            // R1, with the buffer at sp+100 in R0, to FUN_0203C8C0, and both FUN_02075D84 calls
            // read that buffer.
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059808u, 5, true) + CPUTiming.FetchCycles((uint)34059840u, 1, true);
                ctx.R1 = ctx.R0;
                uint eix = ctx.R4;
                uint eiy = ctx.R7;
                uint eiz = eix + eiy;
                ctx.N = (int)eiz < 0;
                ctx.Z = eiz == 0;
                ctx.C = eiz < eix;
                ctx.V = (int)((eix ^ eiz) & (eiy ^ eiz)) < 0;
                ctx.R7 = eiz;
                ctx.R0 = ctx.R13 + 100;
                Memory.Write16(ctx.R7 + 16, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33802432u, true);
                ctx.R14 = (uint)34059843;
                Recomp.PushActiveCall((uint)34059842);
                FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059842))
                {
                    return;
                }
            // FUN_02075D84 reads the sp+100 buffer and fills sp+24. Only its byte at offset 4,
            // which is sp+28, is used, at L6.
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059840u, 4, true);
                ctx.R0 = ctx.R13 + 24;
                ctx.R1 = ctx.R13 + 100;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34037124u, true);
                ctx.R14 = (uint)34059851;
                Recomp.PushActiveCall((uint)34059850);
                FUN_02075D84(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059850))
                {
                    return;
                }
            // That byte selects a 12-byte row in the table at 34518596, and the row's byte 1 goes
            // to output + 32 + 2*i. For a byte of 3, the read is at 34518596 + 36 + 1.
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059840u, 11, true) + CPUTiming.FetchCycles((uint)34059872u, 7, true);
                ctx.R0 = ctx.R13 + 24;
                ctx.R1 = Memory.Read8(ctx.R0 + 4);
                ctx.R0 = 12u;
                ctx.R2 = ctx.R1;
                uint eja = ctx.R0 * ctx.R2;
                ctx.R2 = eja;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060532u);
                ctx.R0 = 34518596u;
                ctx.R1 = ctx.R13 + 100;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R0 = Memory.Read8(ctx.R0 + 1);
                Memory.Write16(ctx.R7 + 32, (ushort)ctx.R0);
                // The cursor saved at [sp+8] is advanced by 84 and stored back. The halfword at
                // record + 84 + 2*i is then copied to output + 38 + 2*i.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                uint ejb = ctx.R0;
                uint ejc = 84u;
                uint ejd = ejb + ejc;
                ctx.N = (int)ejd < 0;
                ctx.Z = ejd == 0;
                ctx.C = ejd < ejb;
                ctx.V = (int)((ejb ^ ejd) & (ejc ^ ejd)) < 0;
                ctx.R0 = ejd;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R0);
                Memory.Write16(ctx.R7 + 38, (ushort)ctx.R0);
                // The second FUN_02075D84 call reuses the sp+100 buffer still in R1, which was set
                // before the table read, and fills sp+16. Its byte at offset 5, which is sp+21,
                // goes to output + 44 + 2*i.
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34037124u, true);
                ctx.R14 = (uint)34059887;
                Recomp.PushActiveCall((uint)34059886);
                FUN_02075D84(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059886))
                {
                    return;
                }
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059872u, 6, true);
                ctx.R0 = ctx.R13 + 16;
                ctx.R0 = Memory.Read8(ctx.R0 + 5);
                // i is incremented and compared signed; N != V means less than. The loop therefore
                // runs for i = 0, 1 and 2, and then R3 starts the copy loop at 3.
                ctx.R6 = ctx.R6 + 1;
                uint eje = ctx.R6;
                uint ejf = 3u;
                uint ejg = eje - ejf;
                ctx.N = (int)ejg < 0;
                ctx.V = (int)((eje ^ ejf) & (eje ^ ejg)) < 0;
                Memory.Write16(ctx.R7 + 44, (ushort)ctx.R0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059818u, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059872u, 1, true);
                ctx.R3 = 3u;
            // Copies record halfwords for j = 3 to 7 from record + 42 + 2*j straight to output +
            // 16 + 2*j. This completes the eight-slot array whose first three slots came from
            // FUN_0208F184. The loop ends when j reaches 8.
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059872u, 2, true) + CPUTiming.FetchCycles((uint)34059904u, 6, true);
                Recomp.NoteBlock(ctx, (uint)34059900);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34059900);
                }
                ctx.R2 = ctx.R3 << 1;
                ctx.R0 = ctx.R5 + ctx.R2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 42);
                ctx.R0 = ctx.R4 + ctx.R2;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
                uint ejh = ctx.R3;
                uint eji = 8u;
                uint ejj = ejh - eji;
                ctx.N = (int)ejj < 0;
                ctx.V = (int)((ejh ^ eji) & (ejh ^ ejj)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059900u, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059904u, 8, true);
                // The halfword at record + 92 goes to output + 50. For L9, R3 = 100 is the source
                // offset, R6 = 100 is the value subtracted from, R7 = 100 is the upper clamp, and
                // R2 counts k up from 0.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 92;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R2 = 0u;
                ctx.R7 = 100u;
                Memory.Write16(ctx.R4 + 50, (ushort)ctx.R0);
                ctx.R3 = 100u;
                ctx.R6 = 100u;
            // For k = 0 to 5, the signed halfword at record + 100 + 2*k becomes 100 minus that
            // value, clamped to the range 0 to 100. A value of 30 gives 70; -20 gives 120, clamped
            // to 100; and 150 gives -50, clamped to 0. The upper clamp replaces the result only
            // when it is signed greater than 100.
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059904u, 2, true) + CPUTiming.FetchCycles((uint)34059936u, 4, true);
                Recomp.NoteBlock(ctx, (uint)34059932);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34059932);
                }
                ctx.R1 = ctx.R2 << 1;
                ctx.R0 = ctx.R5 + ctx.R1;
                ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
                ctx.R0 = ctx.R6 - ctx.R0;
                uint ejk = ctx.R0;
                uint ejl = 100u;
                uint ejm = ejk - ejl;
                ctx.N = (int)ejm < 0;
                ctx.Z = ejm == 0;
                ctx.V = (int)((ejk ^ ejl) & (ejk ^ ejm)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059946u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059936u, 1, true);
                    ctx.R0 = ctx.R7;
                }
            // Lower clamp: a result that is negative when compared signed with 0 is replaced by 0.
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059936u, 2, true);
                uint ejn = ctx.R0;
                uint ejo = 0u;
                uint ejp = ejn - ejo;
                ctx.N = (int)ejp < 0;
                ctx.V = (int)((ejn ^ ejo) & (ejn ^ ejp)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059952u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059936u, 1, true);
                    ctx.R0 = 0u;
                }
            // Stores the clamped value at output + 52 + 2*k and repeats while k is below 6
            // (signed). It then falls into L12.
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059936u, 5, true);
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R2 = ctx.R2 + 1;
                Memory.Write16(ctx.R1 + 52, (ushort)ctx.R0);
                uint ejq = ctx.R2;
                uint ejr = 6u;
                uint ejs = ejq - ejr;
                ctx.N = (int)ejs < 0;
                ctx.C = ejq >= ejr;
                ctx.V = (int)((ejq ^ ejr) & (ejq ^ ejs)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059932u, true);
                    goto L9;
                }
            // Shared exit for a mode above 3, for the 0xFFFFFFFF index on the short path, and for
            // the normal end of the short path. It continues at L51.
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059936u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060516u, true);
                goto L51;
            // Long-record path. R4 is set to 16 alongside R0 before FUN_020B4BDC(16), and L50
            // later derives its fill value from R4. The call's result becomes the output pointer
            // in R6.
            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059936u, 2, true) + CPUTiming.FetchCycles((uint)34059968u, 2, true);
                ctx.R0 = 16u;
                uint ejt = 16u;
                ctx.N = (int)ejt < 0;
                ctx.Z = ejt == 0;
                ctx.R4 = ejt;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34294748u, true);
                ctx.R14 = (uint)34059973;
                Recomp.PushActiveCall((uint)34059972);
                FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059972))
                {
                    return;
                }
            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059968u, 5, true);
                // 16 - 17 gives 0xFFFFFFFF. An index equal to it goes to L50, which writes only
                // the first two output halfwords and skips the staging work.
                ctx.R6 = ctx.R0;
                ctx.R0 = 16u;
                ctx.R0 = ctx.R0 - 17;
                uint eju = ctx.R5 - ctx.R0;
                ctx.Z = eju == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34059984u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059968u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060510u, true);
                    goto L50;
                }
            // Source records on this path are 598 bytes each, starting at 35265420, so index 1
            // gives 35266018. R4 holds that record, while R5 keeps the raw index for FUN_0207A6C8
            // and FUN_02079394. Their results fill output offsets 0 and 2.
            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059968u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060536u);
                ctx.R0 = 598u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060540u);
                ctx.R1 = 35265420u;
                uint ejv = ctx.R5 * ctx.R0;
                ctx.R0 = ejv;
                ctx.R4 = ctx.R1 + ctx.R0;
                uint ejw = ctx.R5;
                uint ejx = 0u;
                uint ejy = ejw + ejx;
                ctx.N = (int)ejy < 0;
                ctx.Z = ejy == 0;
                ctx.C = ejy < ejw;
                ctx.V = (int)((ejw ^ ejy) & (ejx ^ ejy)) < 0;
                ctx.R0 = ejy;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34055880u, true);
                ctx.R14 = (uint)34059999;
                Recomp.PushActiveCall((uint)34059998);
                FUN_0207A6C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34059998))
                {
                    return;
                }
            L16:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34059968u, 1, true) + CPUTiming.FetchCycles((uint)34060000u, 3, true);
                Memory.Write16(ctx.R6, (ushort)ctx.R0);
                uint ejz = ctx.R5;
                uint eka = 0u;
                uint ekb = ejz + eka;
                ctx.N = (int)ekb < 0;
                ctx.Z = ekb == 0;
                ctx.C = ekb < ejz;
                ctx.V = (int)((ejz ^ ekb) & (eka ^ ekb)) < 0;
                ctx.R0 = ekb;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34050964u, true);
                ctx.R14 = (uint)34060007;
                Recomp.PushActiveCall((uint)34060006);
                FUN_02079394(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060006))
                {
                    return;
                }
            // FUN_0203C1A0 is called again, this time with output + 4 in R0 and the 598-byte
            // record in R1.
            L17:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060000u, 5, true);
                Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
                ctx.R0 = ctx.R6 + 4;
                uint ekc = ctx.R4;
                uint ekd = 0u;
                uint eke = ekc + ekd;
                ctx.N = (int)eke < 0;
                ctx.Z = eke == 0;
                ctx.C = eke < ekc;
                ctx.V = (int)((ekc ^ eke) & (ekd ^ eke)) < 0;
                ctx.R1 = eke;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33800608u, true);
                ctx.R14 = (uint)34060017;
                Recomp.PushActiveCall((uint)34060016);
                FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060016))
                {
                    return;
                }
            // Reads the word at 35276784 + 52, doubles it, and uses it to index the halfwords at
            // 34536046; the value goes to output + 24. L28 repeats the same lookup. R5 now points
            // at the nine-entry staging table at 35277320, R3 = 0xFFFFFFFF is the empty marker,
            // and R7 = 0 is both the fill value and the count of pre-filled entries.
            L18:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060000u, 8, true) + CPUTiming.FetchCycles((uint)34060032u, 2, true);
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060544u);
                ctx.R0 = 35276784u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060548u);
                ctx.R5 = 35277320u;
                ctx.R0 = Loads.Word(ctx.R0 + 52);
                ctx.R3 = ctx.R2 - 1u;
                ctx.R1 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060552u);
                ctx.R0 = 34536046u;
                ctx.R7 = ctx.R2;
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                Memory.Write16(ctx.R6 + 24, (ushort)ctx.R0);
            // Resets all nine 16-byte staging entries: words 0 and 1 become 0xFFFFFFFF, word 2
            // becomes 0, and word 3 is left untouched. Entry k is at 35277320 + 16*k, so entry 8
            // starts at 35277448.
            L19:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060032u, 8, true);
                Recomp.NoteBlock(ctx, (uint)34060036);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34060036);
                }
                ctx.R0 = ctx.R2 << 4;
                ctx.R1 = ctx.R5 + ctx.R0;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R3);
                Memory.Write32(ctx.R1 + 4, ctx.R3);
                ctx.R2 = ctx.R2 + 1;
                Memory.Write32(ctx.R1 + 8, ctx.R7);
                uint ekf = ctx.R2;
                uint ekg = 9u;
                uint ekh = ekf - ekg;
                ctx.N = (int)ekh < 0;
                ctx.V = (int)((ekf ^ ekg) & (ekf ^ ekh)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060036u, true);
                    goto L19;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060032u, 3, true);
                // The mode saved at [sp+0] is checked here. Mode 2 pre-fills some staging entries
                // first; any other mode goes straight to L21 with R7 still 0.
                ctx.R0 = Loads.Word(ctx.R13);
                uint eki = ctx.R0;
                uint ekj = 2u;
                uint ekk = eki - ekj;
                ctx.N = (int)ekk < 0;
                ctx.Z = ekk == 0;
                ctx.C = eki >= ekj;
                ctx.V = (int)((eki ^ ekj) & (eki ^ ekk)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060122u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060032u, 3, true) + CPUTiming.FetchCycles((uint)34060064u, 12, true);
                // Entry 0 gets the halfword at record + 20, with words 1 and 2 set to 0 and 1.
                // Entry 1 gets the halfword at record + 40, with 1 and 2. Z for the branch below
                // comes from byte 25 of the record, because the halfword load into R2 that follows
                // does not change the flags.
                ctx.R0 = Loads.Halfword(ctx.R4 + 20);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060548u);
                ctx.R1 = 35277320u;
                ctx.R2 = 1u;
                Memory.Write32(ctx.R1, ctx.R0);
                Memory.Write32(ctx.R1 + 4, ctx.R7);
                ctx.R0 = Loads.Halfword(ctx.R4 + 40);
                Memory.Write32(ctx.R1 + 8, ctx.R2);
                Memory.Write32(ctx.R1 + 16, ctx.R0);
                Memory.Write32(ctx.R1 + 20, ctx.R2);
                ctx.R0 = 2u;
                ctx.R2 = Memory.Read8(ctx.R4 + 25);
                Memory.Write32(ctx.R1 + 24, ctx.R0);
                uint ekl = ctx.R2;
                uint ekm = 0u;
                uint ekn = ekl - ekm;
                ctx.Z = ekn == 0;
                ctx.C = ekl >= ekm;
                ctx.V = (int)((ekl ^ ekm) & (ekl ^ ekn)) < 0;
                ctx.R2 = Loads.Halfword(ctx.R4 + 60);
                uint eko;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060098u, true);
                }
                else
                {
                    // Byte 25 is zero: entry 2 gets the halfword at record + 60, with words 1 and
                    // 2 set to 2 and 3. R7 ends at 3 pre-filled entries, and control jumps to L21.
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060064u, 4, true) + CPUTiming.FetchCycles((uint)34060096u, 1, true);
                    Memory.Write32(ctx.R1 + 32, ctx.R2);
                    Memory.Write32(ctx.R1 + 36, ctx.R0);
                    eko = 3u;
                    ctx.N = (int)eko < 0;
                    ctx.Z = eko == 0;
                    ctx.R7 = eko;
                    Memory.Write32(ctx.R1 + 40, ctx.R7);
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060122u, true);
                    goto L21;
                }
            // Byte 25 is nonzero: entry 2 gets record + 60 with 2 and 4, and entry 3 gets the
            // halfword at record + 80 with 3 and 5. R7 ends at 4 pre-filled entries.
            L20:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060096u, 12, true);
                Memory.Write32(ctx.R1 + 32, ctx.R2);
                Memory.Write32(ctx.R1 + 36, ctx.R0);
                ctx.R0 = ctx.R4;
                uint ekp = ctx.R0;
                uint ekq = 80u;
                uint ekr = ekp + ekq;
                ctx.C = ekr < ekp;
                ctx.V = (int)((ekp ^ ekr) & (ekq ^ ekr)) < 0;
                ctx.R0 = ekr;
                ctx.R7 = 4u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                Memory.Write32(ctx.R1 + 40, ctx.R7);
                Memory.Write32(ctx.R1 + 48, ctx.R0);
                ctx.R0 = 3u;
                Memory.Write32(ctx.R1 + 52, ctx.R0);
                uint eks = 5u;
                ctx.N = (int)eks < 0;
                ctx.Z = eks == 0;
                ctx.R0 = eks;
                Memory.Write32(ctx.R1 + 56, ctx.R0);
            // Passes the halfword at record + 20 in R1 and the buffer at sp+84 in R0 to
            // FUN_0203C8C0. Each pass of L23 hands that buffer to FUN_02075FE4.
            L21:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060096u, 3, true) + CPUTiming.FetchCycles((uint)34060128u, 1, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 20);
                ctx.R0 = ctx.R13 + 84;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33802432u, true);
                ctx.R14 = (uint)34060131;
                Recomp.PushActiveCall((uint)34060130);
                FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060130))
                {
                    return;
                }
            // R7 becomes the address of the first entry not pre-filled, 35277320 + 16*R7, so L24
            // appends after the pre-filled entries. With 4 pre-filled entries the loop below
            // writes entries 4 to 8, filling all nine slots exactly; with 0 it writes entries 0 to
            // 4.
            L22:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060128u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060548u);
                ctx.R1 = 35277320u;
                ctx.R0 = ctx.R7 << 4;
                ctx.R5 = 0u;
                uint ekt = ctx.R1;
                uint eku = ctx.R0;
                uint ekv = ekt + eku;
                ctx.N = (int)ekv < 0;
                ctx.Z = ekv == 0;
                ctx.C = ekv < ekt;
                ctx.V = (int)((ekt ^ ekv) & (eku ^ ekv)) < 0;
                ctx.R7 = ekv;
            // Loop over m = R5 from 0 to 4. FUN_02075FE4 is called with sp+32 and sp+84 on every
            // pass. After the call, the halfword at sp+32 + 6*m + 4 decides whether slot m is
            // used.
            L23:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060128u, 4, true);
                Recomp.NoteBlock(ctx, (uint)34060138);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34060138);
                }
                ctx.R0 = ctx.R13 + 32;
                ctx.R1 = ctx.R13 + 84;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34037732u, true);
                ctx.R14 = (uint)34060147;
                Recomp.PushActiveCall((uint)34060146);
                FUN_02075FE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060146))
                {
                    return;
                }
            // A zero halfword skips the slot, leaving that entry with its reset values. Otherwise
            // the entry at R7 + 16*m gets the halfword at record + 20*m + 100, with words 1 and 2
            // set to m + 4 and m + 6. For m = 2 this reads record + 140 and stores 6 and 8.
            L24:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060128u, 7, true) + CPUTiming.FetchCycles((uint)34060160u, 1, true);
                ctx.R0 = 6u;
                ctx.R1 = ctx.R5;
                uint ekw = ctx.R0 * ctx.R1;
                ctx.R1 = ekw;
                ctx.R0 = ctx.R13 + 32;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Halfword(ctx.R0 + 4);
                uint ekx = ctx.R0;
                ctx.Z = ekx == 0u;
                uint eky;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060186u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060160u, 12, true);
                    ctx.R1 = 20u;
                    eky = ctx.R5 * ctx.R1;
                    ctx.R1 = eky;
                    ctx.R1 = ctx.R4 + ctx.R1;
                    ctx.R1 = ctx.R1 + 100;
                    ctx.R1 = Loads.Halfword(ctx.R1);
                    ctx.R2 = ctx.R5 << 4;
                    ctx.R0 = ctx.R7 + ctx.R2;
                    Memory.Write32(ctx.R7 + ctx.R2, ctx.R1);
                    ctx.R1 = ctx.R5 + 4;
                    Memory.Write32(ctx.R0 + 4, ctx.R1);
                    ctx.R1 = ctx.R5 + 6;
                    Memory.Write32(ctx.R0 + 8, ctx.R1);
                }
            // Loops while m is below 5 (signed). The outer index at [sp+4] is then set to 0; it
            // lives on the stack because the calls overwrite R0–R3 and R4–R7 are all in use.
            L25:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060160u, 3, true);
                ctx.R5 = ctx.R5 + 1;
                uint ekz = ctx.R5;
                uint ela = 5u;
                uint elb = ekz - ela;
                ctx.N = (int)elb < 0;
                ctx.Z = elb == 0;
                ctx.C = ekz >= ela;
                ctx.V = (int)((ekz ^ ela) & (ekz ^ elb)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060138u, true);
                    goto L23;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060192u, 2, true);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Outer loop over i = 0 to 8 across the staging entries. R7 points at entry i,
            // 35277320 + 16*i, and R5 at output + 2*i, the base of the five nine-slot halfword
            // arrays at offsets 30, 48, 66, 84 and 102. Word 2 of the entry is copied to output +
            // 30 + 2*i first, for empty entries as well.
            L26:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060192u, 14, true) + CPUTiming.FetchCycles((uint)34060224u, 1, true);
                Recomp.NoteBlock(ctx, (uint)34060196);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34060196);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060548u);
                ctx.R1 = 35277320u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R7 = ctx.R1 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R1 << 1;
                ctx.R5 = ctx.R6 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R7 + 8);
                Memory.Write16(ctx.R5 + 30, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060548u);
                ctx.R1 = 35277320u;
                // An entry whose word 0 still equals ~0, which is 0xFFFFFFFF, is empty and goes to
                // L45. L45 zeroes its slots at offsets 48, 66 and 84.
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint elc = ctx.R1 - ctx.R0;
                ctx.Z = elc == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060482u, true);
                    goto L45;
                }
                // For a filled entry, word 0 goes to output + 48 + 2*i. Word 1 selects a 20-byte
                // sub-record at record + 20*word1, whose byte 26 is passed to FUN_02079F90. For
                // word 1 equal to 3, that byte is at record + 86.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060224u, 8, true);
                Memory.Write16(ctx.R5 + 48, (ushort)ctx.R1);
                ctx.R1 = Loads.Word(ctx.R7 + 4);
                ctx.R0 = 20u;
                uint eld = ctx.R1 * ctx.R0;
                ctx.R0 = eld;
                uint ele = ctx.R4;
                uint elf = ctx.R0;
                uint elg = ele + elf;
                ctx.N = (int)elg < 0;
                ctx.Z = elg == 0;
                ctx.C = elg < ele;
                ctx.V = (int)((ele ^ elg) & (elf ^ elg)) < 0;
                ctx.R0 = elg;
                ctx.R0 = Memory.Read8(ctx.R0 + 26);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34054032u, true);
                ctx.R14 = (uint)34060243;
                Recomp.PushActiveCall((uint)34060242);
                FUN_02079F90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060242))
                {
                    return;
                }
            // The FUN_02079F90 result goes to output + 66 + 2*i and is also kept at [sp+12] for
            // L35. FUN_0203C8C0 then refills the sp+84 buffer using word 0, and L29 and L36 read
            // byte 2 of that buffer.
            L27:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060224u, 7, true) + CPUTiming.FetchCycles((uint)34060256u, 1, true);
                ctx.R1 = ctx.R5;
                uint elh = ctx.R1;
                uint eli = 66u;
                uint elj = elh + eli;
                ctx.N = (int)elj < 0;
                ctx.Z = elj == 0;
                ctx.C = elj < elh;
                ctx.V = (int)((elh ^ elj) & (eli ^ elj)) < 0;
                ctx.R1 = elj;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R7);
                ctx.R0 = ctx.R13 + 84;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33802432u, true);
                ctx.R14 = (uint)34060259;
                Recomp.PushActiveCall((uint)34060258);
                FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060258))
                {
                    return;
                }
            // R7 is replaced by word 1, the sub-record index used by L33 to L43. The lookup from
            // L18 is read again. An unsigned value above 4 skips to L48, which leaves offsets 84
            // and 102 for this slot unwritten.
            L28:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060256u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060544u);
                ctx.R0 = 35276784u;
                ctx.R7 = Loads.Word(ctx.R7 + 4);
                ctx.R0 = Loads.Word(ctx.R0 + 52);
                ctx.R1 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060552u);
                ctx.R0 = 34536046u;
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                uint elk = ctx.R0;
                uint ell = 4u;
                uint elm = elk - ell;
                ctx.Z = elm == 0;
                ctx.C = elk >= ell;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060496u, true);
                    goto L48;
                }
                // Five-way halfword jump table: the entry at 34060280 + 2*value + 6 is
                // sign-extended and added to 34060288. The accepted targets are L29, L33, L34, L35
                // and L36, and anything else throws.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060256u, 6, true);
                ctx.R0 = ctx.R0 + ctx.R0;
                ctx.R0 = ctx.R0 + 34060280;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint eln = (uint)(34060288u + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(eln, true);
                eil = eln & 0xFFFFFFFEu;
                // Compares against one value first to pick which group of labels to test. Bit 0 is
                // cleared before matching, as at the first table.
                if (eil <= (uint)34060334)
                {
                    switch (eil)
                    {
                        case (uint)34060296:
                            goto L29;
                        case (uint)34060334:
                            goto L33;
                    }
                }
                else
                {
                    switch (eil)
                    {
                        case (uint)34060344:
                            goto L34;
                        case (uint)34060354:
                            goto L35;
                        case (uint)34060364:
                            goto L36;
                    }
                }
                throw Recomp.SwitchError("FUN_0207B5E0", (uint)34060284, eln);
            // Takes byte 2 of the sp+84 buffer minus 14. Bytes 14 to 19 give 0 to 5 and go to a
            // byte jump table. Any other byte goes to L31, including bytes below 14, whose result
            // wraps to a large unsigned value; for byte 10, 10 - 14 is 0xFFFFFFFC, which is above
            // 5.
            L29:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060288u, 5, true);
                ctx.R0 = ctx.R13 + 84;
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                ctx.R0 = ctx.R0 - 14;
                uint elo = ctx.R0;
                uint elp = 5u;
                uint elq = elo - elp;
                ctx.Z = elq == 0;
                ctx.C = elo >= elp;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060326u, true);
                    goto L31;
                }
                // The byte entry at 34060312 + value + 6 is sign-extended and added to 34060320.
                // The only target accepted is L30, which continues at L40.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060288u, 6, true);
                ctx.R0 = ctx.R0 + 34060312;
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint elr = (uint)(34060320u + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(elr, true);
                if ((elr & 0xFFFFFFFEu) != (uint)34060324)
                {
                    throw Recomp.SwitchError("FUN_0207B5E0", (uint)34060316, elr);
                }
            L30:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060320u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060424u, true);
                goto L40;
            // Out-of-range byte: ~0 is truncated to 0xFFFF and written at output + 84 + 2*i
            // through L32 and L47. R5 is advanced by 84 here because the path enters past L46.
            // Offset 102 is left unwritten.
            L31:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060320u, 3, true);
                ctx.R0 = 0u;
                ctx.R5 = ctx.R5 + 84;
                ctx.R0 = ~ctx.R0;
            L32:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060320u, 1, true);
                Recomp.NoteBlock(ctx, (uint)34060332);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34060332);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060494u, true);
                goto L47;
            // L33, L34 and L40 each load one halfword from the sub-record at record + 20*index, at
            // offsets 30, 38 and 32 respectively. Each stores it at output + 84 + 2*i through L46.
            L33:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060320u, 5, true);
                ctx.R0 = 20u;
                uint els = ctx.R7 * ctx.R0;
                ctx.R0 = els;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 30);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060492u, true);
                goto L46;
            L34:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060320u, 4, true) + CPUTiming.FetchCycles((uint)34060352u, 1, true);
                ctx.R0 = 20u;
                uint elt = ctx.R7 * ctx.R0;
                ctx.R0 = elt;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 38);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060492u, true);
                goto L46;
            // Uses the FUN_02079F90 result saved at [sp+12] to index the signed halfwords at
            // 34535910. For a result of 5 the read is at 34535920. The value lands at output + 84
            // + 2*i.
            L35:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060352u, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34060556u);
                ctx.R0 = 34535910u;
                ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060492u, true);
                goto L46;
            // Byte 2 of the sp+84 buffer minus 11 must be 0 to 8, meaning bytes 11 to 19;
            // otherwise L44 stores 0 at offset 84. Within range, a byte jump table based at
            // 34060388 chooses among L37, L40, L41 and L42, and any other target throws.
            L36:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060352u, 5, true);
                ctx.R0 = ctx.R13 + 84;
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                ctx.R0 = ctx.R0 - 11;
                uint elu = ctx.R0;
                uint elv = 8u;
                uint elw = elu - elv;
                ctx.Z = elw == 0;
                ctx.C = elu >= elv;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060476u, true);
                    goto L44;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060352u, 5, true) + CPUTiming.FetchCycles((uint)34060384u, 1, true);
                ctx.R0 = ctx.R0 + 34060380;
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint elx = (uint)(34060388u + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(elx, true);
                eil = elx & 0xFFFFFFFEu;
                if (eil <= (uint)34060424)
                {
                    switch (eil)
                    {
                        case (uint)34060396:
                            goto L37;
                        case (uint)34060424:
                            goto L40;
                    }
                }
                else
                {
                    switch (eil)
                    {
                        case (uint)34060434:
                            goto L41;
                        case (uint)34060448:
                            goto L42;
                    }
                }
                throw Recomp.SwitchError("FUN_0207B5E0", (uint)34060384, elx);
            // Byte 28 of the sub-record goes to offset 84. Through L38 and L39, halfword 34 of the
            // same sub-record goes to offset 102. L41 follows the same route but uses halfword 32
            // in place of byte 28.
            L37:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060384u, 6, true);
                ctx.R0 = 20u;
                uint ely = ctx.R7 * ctx.R0;
                ctx.R0 = ely;
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R3 = Memory.Read8(ctx.R1 + 28);
                ctx.R0 = ctx.R0 << 1;
            // Shared by L37 and L41. On entry, R0 holds 2*i, R1 the sub-record address, and R3 the
            // value for offset 84.
            L38:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060384u, 4, true) + CPUTiming.FetchCycles((uint)34060416u, 1, true);
                Recomp.NoteBlock(ctx, (uint)34060408);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34060408);
                }
                ctx.R2 = ctx.R6 + ctx.R0;
                ctx.R2 = ctx.R2 + 84;
                Memory.Write16(ctx.R2, (ushort)ctx.R3);
                ctx.R1 = Loads.Halfword(ctx.R1 + 34);
                ctx.R0 = ctx.R6 + ctx.R0;
            // Shared by L38 and L43. Writes R1 at R0 + 102, where R0 is output + 2*i, then jumps
            // to L48 without passing through L46 and L47.
            L39:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060416u, 3, true);
                Recomp.NoteBlock(ctx, (uint)34060418);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, (uint)34060418);
                }
                ctx.R0 = ctx.R0 + 102;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060496u, true);
                goto L48;
            L40:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060416u, 5, true);
                ctx.R0 = 20u;
                uint elz = ctx.R7 * ctx.R0;
                ctx.R0 = elz;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060492u, true);
                goto L46;
            L41:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060416u, 7, true);
                ctx.R0 = 20u;
                uint ema = ctx.R7 * ctx.R0;
                ctx.R0 = ema;
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R3 = Loads.Halfword(ctx.R1 + 32);
                ctx.R0 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060408u, true);
                goto L38;
            // R5 is set to 2*i before FUN_02079470 is called with the record. After the call, L43
            // stores the result at output + 84 + 2*i and halfword 34 of the sub-record at offset
            // 102.
            L42:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060448u, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R5 = ctx.R0 << 1;
                uint emb = ctx.R4;
                uint emc = 0u;
                uint emd = emb + emc;
                ctx.N = (int)emd < 0;
                ctx.Z = emd == 0;
                ctx.C = emd < emb;
                ctx.V = (int)((emb ^ emd) & (emc ^ emd)) < 0;
                ctx.R0 = emd;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34051184u, true);
                ctx.R14 = (uint)34060459;
                Recomp.PushActiveCall((uint)34060458);
                FUN_02079470(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060458))
                {
                    return;
                }
            L43:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060448u, 9, true);
                ctx.R1 = ctx.R6 + ctx.R5;
                ctx.R1 = ctx.R1 + 84;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                ctx.R0 = 20u;
                uint eme = ctx.R7 * ctx.R0;
                ctx.R0 = eme;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Loads.Halfword(ctx.R0 + 34);
                ctx.R0 = ctx.R6 + ctx.R5;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060418u, true);
                goto L39;
            L44:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060448u, 2, true) + CPUTiming.FetchCycles((uint)34060480u, 1, true);
                ctx.R5 = ctx.R5 + 84;
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060332u, true);
                goto L32;
            // Empty entry: zeros go to offsets 48 and 66, and R0 = 0 falls through to be stored at
            // offset 84.
            L45:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 5, true);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R5;
                Memory.Write16(ctx.R5 + 48, (ushort)ctx.R0);
                ctx.R1 = ctx.R1 + 66;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // L46 moves R5 from output + 2*i to its offset-84 slot, and L47 stores R0 there. Paths
            // that enter at L47, namely L31 and L44, have already added 84 themselves.
            L46:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 1, true);
                ctx.R5 = ctx.R5 + 84;
            L47:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 1, true);
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
            // Increments the stack-held outer index and stores it back. While it is below 9
            // (signed) the loop continues at L26; otherwise L49 joins the exit at L51.
            L48:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                uint emf = ctx.R0;
                uint emg = 9u;
                uint emh = emf - emg;
                ctx.N = (int)emh < 0;
                ctx.C = emf >= emg;
                ctx.V = (int)((emf ^ emg) & (emf ^ emh)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060508u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060196u, true);
                    goto L26;
                }
            L49:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34060516u, true);
                goto L51;
            // Reached from L14 when the index is 0xFFFFFFFF. R4 - 17 is written as a halfword to
            // output offsets 0 and 2; with R4 still at 16 from L13, that value is 0xFFFF.
            L50:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060480u, 1, true) + CPUTiming.FetchCycles((uint)34060512u, 2, true);
                uint emi = ctx.R4;
                uint emj = 17u;
                uint emk = emi - emj;
                ctx.C = emi >= emj;
                ctx.V = (int)((emi ^ emj) & (emi ^ emk)) < 0;
                ctx.R4 = emk;
                Memory.Write16(ctx.R6, (ushort)ctx.R4);
                Memory.Write16(ctx.R6 + 2, (ushort)ctx.R4);
            // Common exit: every path that reaches here calls FUN_020B4C30 with R0 = 1 before the
            // frame is released.
            L51:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34060512u, 3, true);
                uint eml = 1u;
                ctx.N = (int)eml < 0;
                ctx.Z = eml == 0;
                ctx.R0 = eml;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34294832u, true);
                ctx.R14 = (uint)34060523;
                Recomp.PushActiveCall((uint)34060522);
                FUN_020B4C30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34060522))
                {
                    return;
                }
            L52:
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles((uint)34060512u, 2, true);
                // Releases the 116-byte frame, then reads R4–R7 and the saved return value from
                // the five pushed words in push order. R13 then moves past them.
                ctx.R13 = ctx.R13 + 116;
                uint emm = ctx.R13;
                uint emn = emm;
                ctx.R4 = Memory.Read32(emn);
                ctx.R5 = Memory.Read32(emn + 4);
                ctx.R6 = Memory.Read32(emn + 8);
                ctx.R7 = Memory.Read32(emn + 12);
                uint emo = Memory.Read32(emn + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(emn, 5, false);
                ctx.R13 = emm + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(emo, (emo & 1u) != 0);
                // A popped return value equal to the entry return value, ignoring bit 0, is an
                // ordinary return and skips straight to the state update below. Any other value is
                // first matched against this method's labels through nested range tests, so that
                // it continues inside the body.
                if ((emo & 0xFFFFFFFEu) != @as)
                {
                    eil = emo & 0xFFFFFFFEu;
                    if (eil <= (uint)34060324)
                    {
                        if (eil <= (uint)34059964)
                        {
                            if (eil <= (uint)34059932)
                            {
                                if (eil <= (uint)34059818)
                                {
                                    switch (eil)
                                    {
                                        case (uint)34059778:
                                            goto L0;
                                        case (uint)34059818:
                                            goto L3;
                                    }
                                }
                                else
                                {
                                    switch (eil)
                                    {
                                        case (uint)34059900:
                                            goto L8;
                                        case (uint)34059932:
                                            goto L9;
                                    }
                                }
                            }
                            else if (eil <= (uint)34059952)
                            {
                                switch (eil)
                                {
                                    case (uint)34059946:
                                        goto L10;
                                    case (uint)34059952:
                                        goto L11;
                                }
                            }
                            else
                            {
                                switch (eil)
                                {
                                    case (uint)34059962:
                                        goto L12;
                                    case (uint)34059964:
                                        goto L13;
                                }
                            }
                        }
                        else if (eil <= (uint)34060122)
                        {
                            if (eil <= (uint)34060036)
                            {
                                switch (eil)
                                {
                                    case (uint)34059984:
                                        goto L15;
                                    case (uint)34060036:
                                        goto L19;
                                }
                            }
                            else
                            {
                                switch (eil)
                                {
                                    case (uint)34060098:
                                        goto L20;
                                    case (uint)34060122:
                                        goto L21;
                                }
                            }
                        }
                        else if (eil <= (uint)34060186)
                        {
                            switch (eil)
                            {
                                case (uint)34060138:
                                    goto L23;
                                case (uint)34060186:
                                    goto L25;
                            }
                        }
                        else
                        {
                            switch (eil)
                            {
                                case (uint)34060196:
                                    goto L26;
                                case (uint)34060296:
                                    goto L29;
                                case (uint)34060324:
                                    goto L30;
                            }
                        }
                    }
                    else if (eil <= (uint)34060418)
                    {
                        if (eil <= (uint)34060344)
                        {
                            if (eil <= (uint)34060332)
                            {
                                switch (eil)
                                {
                                    case (uint)34060326:
                                        goto L31;
                                    case (uint)34060332:
                                        goto L32;
                                }
                            }
                            else
                            {
                                switch (eil)
                                {
                                    case (uint)34060334:
                                        goto L33;
                                    case (uint)34060344:
                                        goto L34;
                                }
                            }
                        }
                        else if (eil <= (uint)34060364)
                        {
                            switch (eil)
                            {
                                case (uint)34060354:
                                    goto L35;
                                case (uint)34060364:
                                    goto L36;
                            }
                        }
                        else
                        {
                            switch (eil)
                            {
                                case (uint)34060396:
                                    goto L37;
                                case (uint)34060408:
                                    goto L38;
                                case (uint)34060418:
                                    goto L39;
                            }
                        }
                    }
                    else if (eil <= (uint)34060476)
                    {
                        if (eil <= (uint)34060434)
                        {
                            switch (eil)
                            {
                                case (uint)34060424:
                                    goto L40;
                                case (uint)34060434:
                                    goto L41;
                            }
                        }
                        else
                        {
                            switch (eil)
                            {
                                case (uint)34060448:
                                    goto L42;
                                case (uint)34060476:
                                    goto L44;
                            }
                        }
                    }
                    else if (eil <= (uint)34060496)
                    {
                        switch (eil)
                        {
                            case (uint)34060482:
                                goto L45;
                            case (uint)34060492:
                                goto L46;
                            case (uint)34060493:
                                break;
                            case (uint)34060494:
                                goto L47;
                            case (uint)34060495:
                                break;
                            case (uint)34060496:
                                goto L48;
                        }
                    }
                    else
                    {
                        switch (eil)
                        {
                            case (uint)34060508:
                                goto L49;
                            case (uint)34060510:
                                goto L50;
                            case (uint)34060516:
                                goto L51;
                        }
                    }
                    // The range covers 34059746 up to 34060559. A value inside it that matches no
                    // label, such as 34060100, throws JumpError. A value outside it is handed to
                    // IndirectJump and then TailJump.
                    if ((emo & 0xFFFFFFFEu) - (uint)34059746 < (uint)814)
                    {
                        throw Recomp.JumpError("FUN_0207B5E0", (uint)34060524, emo);
                    }
                    // R14 as it stands before IndirectJump is passed to TailJump together with the
                    // entry return value @as.
                    uint emp = ctx.R14;
                    Recomp.IndirectJump(ctx, emo);
                    Recomp.TailJump(ctx, emp, @as);
                }
                // Sets the Thumb state bit (bit 5) from bit 0 of the return address, so execution
                // continues in the instruction set the caller's return address selects.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((emo & 1u) << 5), 255);
            }
        }
    }
}

/*
 * Runs one emulated Thumb routine against the registers in ctx. It uses the index in R1 to look up
 * a record in the structure passed in R0, and it divides two signed words from that record by
 * 4096, rounding toward zero. It then makes sure that a per-index object slot inside the structure
 * is filled, sets up that object through several calls, and stores the two scaled values next to
 * the slot. Each instruction group adds to Scheduler.Cycles. Each call is wrapped in
 * PushActiveCall and PopActiveCall, so an unwinding resume can come back in at the label that
 * follows the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BCBF0(RecompContext ctx)
        {
            Recomp.NoteEntry(34327536U);
            uint ejx;
            // Holds the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return address against it to tell a plain return from a jump back into this
            // routine.
            ejx = ctx.R14 & 4294967294U;
            // When a resume is pending, the prologue is skipped and control lands on the label
            // whose address was recorded, so the emulated stack frame must already hold what that
            // label expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34327578U))
                    goto L0;
                if (Recomp.TakePendingResume(34327580U))
                    goto L1;
                if (Recomp.TakePendingResume(34327596U))
                    goto L2;
                if (Recomp.TakePendingResume(34327598U))
                    goto L3;
                if (Recomp.TakePendingResume(34327606U))
                    goto L4;
                if (Recomp.TakePendingResume(34327628U))
                    goto L5;
                if (Recomp.TakePendingResume(34327630U))
                    goto L6;
                if (Recomp.TakePendingResume(34327640U))
                    goto L7;
                if (Recomp.TakePendingResume(34327654U))
                    goto L8;
                if (Recomp.TakePendingResume(34327678U))
                    goto L9;
                if (Recomp.TakePendingResume(34327686U))
                    goto L10;
                if (Recomp.TakePendingResume(34327694U))
                    goto L11;
                if (Recomp.TakePendingResume(34327702U))
                    goto L12;
                if (Recomp.TakePendingResume(34327708U))
                    goto L13;
                if (Recomp.TakePendingResume(34327712U))
                    goto L14;
                if (Recomp.TakePendingResume(34327740U))
                    goto L15;
                if (Recomp.TakePendingResume(34327750U))
                    goto L16;
            }

            // Charges fetch time for this block before it runs. Events are serviced as soon as the
            // counter reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327520U, 8, true) + CPUTiming.FetchCycles((uint)34327552U, 9, true);
            Recomp.NoteBlock(ctx, (uint)34327536U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)34327536U);
            uint ejr;
            // Pushes R3–R7 and R14 as a 24-byte block below the incoming stack pointer, lowest
            // register at the lowest address, in the same order the epilogue pops them.
            ejr = ctx.R13;
            uint ejs;
            ejs = ejr - (uint)24U;
            Memory.Write32(ejs, (uint)(int)ctx.R3);
            Memory.Write32(ejs + 4U, (uint)(int)ctx.R4);
            Memory.Write32(ejs + 8U, (uint)(int)ctx.R5);
            Memory.Write32(ejs + 12U, (uint)(int)ctx.R6);
            Memory.Write32(ejs + 16U, (uint)(int)ctx.R7);
            Memory.Write32(ejs + 20U, (uint)(int)ctx.R14);
            // Six sequential stores cost less than six separate accesses, so the difference is
            // taken back off the counter.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ejs, 6, true);
            ctx.R13 = ejr - 24U;
            // Reserves a 48-byte local frame. sp+4 holds the first scaled value, sp+8 and sp+12
            // are passed by address to FUN_02072488, sp+16 and sp+20 hold the record words, and
            // the buffer starting at sp+24 is passed to FUN_0205EE98.
            ctx.R13 = ctx.R13 - (uint)48U;
            // R5 keeps the incoming index and R6 keeps the structure pointer; later steps build
            // record addresses from both.
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327764U);
            // Reads a halfword from a constant table at 2 bytes per index; index 3, for example,
            // reads table base + 6. The result stays in R0 and becomes the first argument of
            // FUN_02072488.
            ctx.R1 = (uint)34654516U;
            ctx.R0 = ctx.R5 << 1;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34327768U);
            // The word at R6+2044 is the base of an array with 8 bytes per entry. The halfword
            // picks the entry, and its two words are copied to sp+16 and sp+20.
            ctx.R1 = (uint)2044U;
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R0 << 3;
            ctx.R1 = ctx.R3 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1 + 4U);
            Memory.Write32(ctx.R13 + 16U, (uint)(int)ctx.R2);
            Memory.Write32(ctx.R13 + 20U, (uint)(int)ctx.R1);
            // Tests the first word against zero. N == V means signed R2 >= 0, which takes the
            // plain arithmetic shift at L0.
            uint eks;
            eks = ctx.R2;
            uint ekt;
            ekt = 0U;
            uint eku;
            eku = eks - ekt;
            ctx.N = ((int)eku) < 0;
            ctx.V = (int)((eks ^ ekt) & (eks ^ eku)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327578U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327552U, 4, true);
                // Negative values are negated, shifted and negated back so that division by 4096
                // rounds toward zero: -5000 becomes 5000, then 1, then -1. A direct arithmetic
                // shift of -5000 would give -2.
                ctx.R1 = (uint)(0 - (int)ctx.R2);
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                ctx.R1 = (uint)(0 - (int)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327580U, true);
                goto L1;
            }
        L0:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327552U, 1, true);
            // Non-negative path; for example, 8192 >> 12 gives 2.
            ctx.R1 = (uint)((int)ctx.R2 >> 12);
        L1:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327552U, 2, true) + CPUTiming.FetchCycles((uint)34327584U, 2, true);
            // The scaled first word stays at sp+4 until the two final calls and the record store
            // read it.
            Memory.Write32(ctx.R13 + 4U, (uint)(int)ctx.R1);
            // The second word from sp+20 is scaled the same way and ends up in R7, which carries
            // it to FUN_02058BAC and into the record.
            ctx.R1 = Loads.Word(ctx.R13 + 20U);
            uint ekv;
            ekv = ctx.R1;
            uint ekw;
            ekw = 0U;
            uint ekx;
            ekx = ekv - ekw;
            ctx.N = ((int)ekx) < 0;
            ctx.V = (int)((ekv ^ ekw) & (ekv ^ ekx)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327596U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327584U, 4, true);
                ctx.R1 = (uint)(0 - (int)ctx.R1);
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                uint eky;
                eky = ctx.R1;
                uint ekz;
                ekz = 0U;
                uint ela;
                // The final negation is done as 0 - R1 with a full flag update, giving the same
                // round-toward-zero result as the first word.
                ela = ekz - eky;
                ctx.N = ((int)ela) < 0;
                ctx.Z = (ela == 0U);
                ctx.C = (ekz >= eky);
                ctx.V = (int)((ekz ^ eky) & (ekz ^ ela)) < 0;
                ctx.R7 = (uint)(int)ela;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327598U, true);
                goto L3;
            }
        L2:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327584U, 1, true);
            uint elb;
            elb = (uint)((int)ctx.R1 >> 12);
            ctx.N = ((int)elb) < 0;
            ctx.Z = (elb == 0U);
            // C receives bit 11, the last bit shifted out.
            ctx.C = ((ctx.R1 & (uint)2048U) != 0U);
            ctx.R7 = (uint)(int)elb;
        L3:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327584U, 4, true);
            // Calls FUN_02072488 with R0 set to the table halfword, R1 to sp+12 and R2 to sp+8.
            // The word at sp+12 is read back after the call.
            ctx.R1 = ctx.R13 + 12U;
            ctx.R2 = ctx.R13 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34022536U, true);
            // R14 is set to the address after the call with bit 0 set, the same encoding the
            // epilogue uses to choose the instruction state. While unwinding, the routine returns
            // early unless this address can be resumed here.
            ctx.R14 = (uint)34327607;
            Recomp.PushActiveCall((uint)34327606U);
            FUN_02072488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34327606U))
                return;
        L4:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327584U, 5, true) + CPUTiming.FetchCycles((uint)34327616U, 3, true);
            // R4 = index * 12 and R5 = structure + 24, so R5 + R4 addresses a 12-byte record per
            // index. The record holds the slot pointer at +0 and the two scaled values at +4 and
            // +8.
            ctx.R4 = ctx.R5;
            ctx.R0 = 12U;
            ctx.R5 = ctx.R6;
            uint elc;
            elc = ctx.R0 * ctx.R4;
            ctx.R4 = elc;
            ctx.R5 = ctx.R5 + (uint)24U;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            uint eld;
            eld = ctx.R0;
            uint ele;
            ele = 0U;
            uint elf;
            elf = eld - ele;
            ctx.N = ((int)elf) < 0;
            ctx.Z = (elf == 0U);
            ctx.C = (eld >= ele);
            ctx.V = (int)((eld ^ ele) & (eld ^ elf)) < 0;
            // A non-zero slot is reused as it is. A zero slot is filled with what FUN_02026200
            // returns in R0 for a fixed argument.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327630U, true);
                goto L6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327616U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34327772U);
            ctx.R0 = (uint)35216216;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33710592U, true);
            ctx.R14 = (uint)34327629;
            Recomp.PushActiveCall((uint)34327628U);
            FUN_02026200(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34327628U))
                return;
        L5:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327616U, 1, true);
            Memory.Write32(ctx.R5 + ctx.R4, (uint)(int)ctx.R0);
        L6:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327616U, 5, true);
            // The word at sp+12 becomes R1. The address sp+24 is both passed in R0 and stored at
            // sp, where the following steps read it back as a pointer.
            ctx.R1 = Loads.Word(ctx.R13 + 12U);
            ctx.R0 = ctx.R13 + 24U;
            Memory.Write32(ctx.R13, (uint)(int)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33943192U, true);
            ctx.R14 = (uint)34327641;
            Recomp.PushActiveCall((uint)34327640U);
            FUN_0205EE98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34327640U))
                return;
        L7:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327616U, 4, true) + CPUTiming.FetchCycles((uint)34327648U, 1, true);
            // R0 becomes ~1, which is 0xFFFFFFFE or -2. Only Z is kept from the subtraction, so
            // this tests whether the word at sp+44 (offset 20 inside the sp+24 buffer) equals -2.
            ctx.R0 = 1U;
            ctx.R1 = Loads.Word(ctx.R13 + 44U);
            ctx.R0 = (uint)(~ctx.R0);
            uint elg;
            elg = ctx.R1 - ctx.R0;
            ctx.Z = (elg == 0U);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327654U, true);
            }
            else
            {
                // When they are equal, the pointer kept at sp is overwritten with zero.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327648U, 2, true);
                ctx.R0 = 0U;
                Memory.Write32(ctx.R13, (uint)(int)ctx.R0);
            }

        L8:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327648U, 4, true);
            // The byte at offset 6 of the pointer kept at sp selects the constant passed to
            // FUN_02070148. Values above 3 (unsigned; C set and Z clear) go to L12, which loads
            // 37.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = Memory.Read8(ctx.R0 + 6U);
            uint elh;
            elh = ctx.R0;
            uint eli;
            eli = 3U;
            uint elj;
            elj = elh - eli;
            ctx.Z = (elj == 0U);
            ctx.C = (elh >= eli);
            ctx.V = (int)((elh ^ eli) & (elh ^ elj)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327702U, true);
                goto L12;
            }

            // Values 0 to 3 index a byte table in the code area. Shifting left 16 and then
            // arithmetically right 16 sign-extends bit 15 of the loaded value before it is used as
            // an offset.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327648U, 6, true);
            uint elk;
            elk = ctx.R0;
            uint ell;
            ell = 0U;
            uint elm;
            elm = elk + ell;
            ctx.V = (int)((elk ^ elm) & (ell ^ elm)) < 0;
            ctx.R0 = (uint)(int)elm;
            ctx.R0 = ctx.R0 + (uint)34327668;
            ctx.R0 = Memory.Read8(ctx.R0 + 6U);
            ctx.R0 = ctx.R0 << 16;
            uint eln;
            eln = (uint)((int)ctx.R0 >> 16);
            ctx.C = ((ctx.R0 & (uint)32768U) != 0U);
            ctx.R0 = (uint)(int)eln;
            uint elo;
            // The jump target is a fixed base plus that offset, with bit 0 cleared. Only three
            // targets are accepted, loading 41, 39 or 40 into R2; any other address raises
            // SwitchError naming this routine.
            elo = 34327676U + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)elo, true);
            uint elp;
            elp = elo & 4294967294U;
            switch (elp)
            {
                case (uint)34327678: goto L9;
                case (uint)34327686: goto L10;
                case (uint)34327694: goto L11;
                default: throw Recomp.SwitchError("FUN_020BCBF0", 34327672U, elo);

            }
             L9:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327648U, 1, true) + CPUTiming.FetchCycles((uint)34327680U, 3, true);
            // Each case loads the slot object into R0, sets R1 to 0 and puts its own constant in
            // R2, and all cases meet at L13 for the call to FUN_02070148.
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = (uint)0;
            uint elq;
            elq = (uint)41;
            ctx.N = ((int)elq) < 0;
            ctx.Z = (elq == 0U);
            ctx.R2 = (uint)(int)elq;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327708U, true);
            goto L13;
        L10:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327680U, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = (uint)0;
            uint elr;
            elr = (uint)39;
            ctx.N = ((int)elr) < 0;
            ctx.Z = (elr == 0U);
            ctx.R2 = (uint)(int)elr;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327708U, true);
            goto L13;
        L11:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327680U, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = (uint)0;
            uint els;
            els = (uint)40;
            ctx.N = ((int)els) < 0;
            ctx.Z = (els == 0U);
            ctx.R2 = (uint)(int)els;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34327708U, true);
            goto L13;
        L12:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327680U, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = (uint)0;
            uint elt;
            elt = (uint)37;
            ctx.N = ((int)elt) < 0;
            ctx.Z = (elt == 0U);
            ctx.R2 = (uint)(int)elt;
        L13:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327680U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34013512U, true);
            ctx.R14 = (uint)34327713;
            Recomp.PushActiveCall((uint)34327712U);
            FUN_02070148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34327712U))
                return;
        L14:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327712U, 14, true);
            // R5 is rebuilt from R6 rather than taken as left by the earlier calls.
            ctx.R5 = ctx.R6;
            uint elu;
            elu = ctx.R5;
            uint elv;
            elv = (uint)24U;
            uint elw;
            elw = elu + elv;
            ctx.V = (int)((elu ^ elw) & (elv ^ elw)) < 0;
            ctx.R5 = (uint)(int)elw;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34327776U);
            // Read-modify-write of the first word of the slot object. 0xFFFFFCFF clears bits 8 and
            // 9, and 2 << 8 = 0x200 sets that two-bit field to 2; for example, 0x00000345 becomes
            // 0x00000245.
            ctx.R1 = (uint)4294966527;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = 2U;
            uint elx;
            elx = ctx.R1 << 8;
            // C takes bit 24 of R1, the last bit shifted out by the left shift of 8.
            ctx.C = ((ctx.R1 & (uint)16777216U) != 0U);
            ctx.R1 = (uint)(int)elx;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R0, (uint)(int)ctx.R1);
            // FUN_02058B24 receives the slot object and the value 2.
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            uint ely;
            ely = (uint)2;
            ctx.N = ((int)ely) < 0;
            ctx.Z = (ely == 0U);
            ctx.R1 = (uint)(int)ely;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33917732U, true);
            ctx.R14 = (uint)34327741;
            Recomp.PushActiveCall((uint)34327740U);
            FUN_02058B24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34327740U))
                return;
        L15:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34327712U, 2, true) + CPUTiming.FetchCycles((uint)34327744U, 3, true);
            // FUN_02058BAC receives the slot object, the first scaled value from sp+4, and the
            // second scaled value from R7.
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            uint elz;
            elz = ctx.R7;
            uint ema;
            ema = (uint)0;
            uint emb;
            emb = elz + ema;
            ctx.N = ((int)emb) < 0;
            ctx.Z = (emb == 0U);
            ctx.C = (emb < elz);
            ctx.V = (int)((elz ^ emb) & (ema ^ emb)) < 0;
            ctx.R2 = (uint)(int)emb;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33917868U, true);
            ctx.R14 = (uint)34327751;
            Recomp.PushActiveCall((uint)34327750U);
            FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34327750U))
                return;
        L16:
            ;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles((uint)34327744U, 6, true);
            // Stores both scaled values into the record: R6 + R4 + 28 and R6 + R4 + 32 are offsets
            // 4 and 8 of the 12-byte record at R6 + 24 + R4.
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            uint emc;
            emc = ctx.R6;
            uint emd;
            emd = ctx.R4;
            uint eme;
            eme = emc + emd;
            ctx.N = ((int)eme) < 0;
            ctx.Z = (eme == 0U);
            ctx.C = (eme < emc);
            ctx.V = (int)((emc ^ eme) & (emd ^ eme)) < 0;
            ctx.R1 = (uint)(int)eme;
            Memory.Write32(ctx.R1 + 28U, (uint)(int)ctx.R0);
            Memory.Write32(ctx.R1 + 32U, (uint)(int)ctx.R7);
            // Drops the 48-byte frame and pops R3–R7 and the return address in the layout the
            // prologue wrote. This leaves R13 24 bytes higher, back at its value on entry.
            ctx.R13 = ctx.R13 + (uint)48U;
            uint emf;
            emf = ctx.R13;
            uint emg;
            emg = emf;
            ctx.R3 = Memory.Read32(emg);
            ctx.R4 = Memory.Read32(emg + 4U);
            ctx.R5 = Memory.Read32(emg + 8U);
            ctx.R6 = Memory.Read32(emg + 12U);
            ctx.R7 = Memory.Read32(emg + 16U);
            uint emh;
            emh = Memory.Read32(emg + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(emg, 6, false);
            ctx.R13 = emf + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)emh, (emh & 1U) != 0U);
            // A popped address that differs from the entry return address may name a label in this
            // routine and is reached through the matching goto. Any other address leaves through
            // IndirectJump and then TailJump with the saved R14 and the entry return address.
            if ((emh & (uint)4294967294U) != (ejx))
            {
                elp = emh & (uint)4294967294U;
                if (elp <= 34327630)
                {
                    if (elp <= 34327580)
                    {
                        switch (elp)
                        {
                            case (uint)34327578: goto L0;
                            case (uint)34327580: goto L1;
                        }
                    }
                    else
                    {
                        switch (elp)
                        {
                            case (uint)34327596: goto L2;
                            case (uint)34327598: goto L3;
                            case (uint)34327630: goto L6;
                        }
                    }
                }
                else if (elp <= 34327686)
                {
                    switch (elp)
                    {
                        case (uint)34327654: goto L8;
                        case (uint)34327678: goto L9;
                        case (uint)34327686: goto L10;
                    }
                }
                else
                {
                    switch (elp)
                    {
                        case (uint)34327694: goto L11;
                        case (uint)34327702: goto L12;
                        case (uint)34327708: goto L13;
                    }
                }
                // The unsigned subtraction lets one comparison cover every address from 2 bytes
                // past the entry to 242 bytes beyond that. An address in that range that matched
                // no label raises JumpError.
                if (((emh & (uint)4294967294U) - 34327538U) < 242U)
                    throw Recomp.JumpError("FUN_020BCBF0", 34327760U, emh);
                uint eki;
                eki = ctx.R14;
                Recomp.IndirectJump(ctx, (uint)emh);
                Recomp.TailJump(ctx, (uint)eki, (uint)ejx);
            }

            // Bit 5 of CPSR takes bit 0 of the popped address, so the caller continues in the
            // instruction state encoded in its return address.
            ctx.WriteCPSR(((ctx.CPSR & (uint)4294967263U))
                            | (emh & 1U) << 5, 255);
        }
    }
}

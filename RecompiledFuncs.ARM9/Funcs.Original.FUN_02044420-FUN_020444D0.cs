/*
 * Four ARM9 guest routines run on a shared RecompContext that holds the registers and the N, Z, C
 * and V flags, and they store to guest memory through NTRModern.ARM9.Memory. As they go, they add
 * the cost of fetches, loads and branches to Scheduler.Cycles, and they call HandleEvents at block
 * entries once Cycles reaches NextEvent. Calls pass arguments and results in R0 to R3 and set R14
 * to the guest return address. PushActiveCall and PopActiveCall bracket each call, and while
 * unwinding the caller returns at once unless TryResumeAt accepts that call site. HasPendingResume
 * lets a later entry jump straight to a labelled resume point. On exit each routine checks the
 * return address against the one it was entered with and then either continues at an internal
 * label, throws JumpError, or hands control on through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Replaces bit 15 of the halfword at 67109636 with bit 0 of R0 and leaves the combined
        /// value in R0. For example, with a stored halfword of 0xC234, R0 = 0 writes 0x4234 and R0
        /// = 1 writes 0xC234. Bits 1 and up of R0 move to bit 16 and above, so the 16-bit store
        /// drops them, but they still affect R0, N and Z.
        /// </summary>
        public static void FUN_02044420(RecompContext ctx) {
            Recomp.NoteEntry(33834016);
            // The caller's return address, with bit 0 (the Thumb marker) cleared. The exit path
            // compares the final R14 against it to decide whether this is a plain return.
            uint r14Orig = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834016, 8, true);
            Recomp.NoteBlock(ctx, 33834016);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33834016); }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33834032);
            ctx.R3 = 67109636;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33834036);
            // 4294934527 is 0xFFFF7FFF, so the AND below clears only bit 15 of the loaded
            // halfword.
            ctx.R1 = 4294934527;
            ctx.R2 = Loads.Halfword(ctx.R3);
            uint r0 = ctx.R0 << 15;
            // C takes bit 17 of the old R0, which is the last bit a left shift by 15 pushes out
            // (32 − 15 = 17).
            ctx.C = (ctx.R0 & 131072u) != 0;
            ctx.R0 = r0;
            ctx.R1 = ctx.R1 & ctx.R2;
            r0 = ctx.R0 | ctx.R1;
            ctx.N = /*MI*/ (int)r0 < 0; ctx.Z = r0 == 0;
            ctx.R0 = r0;
            NTRModern.ARM9.Memory.Write16(ctx.R3, (ushort)ctx.R0);
            uint lr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            if ((lr & ~1u) != r14Orig) {
                // The unsigned subtraction wraps any address below 33834018 to a large value, so
                // this single compare covers 33834018 to 33834039, which is inside the body past
                // the entry. This routine has no label to resume at there, so such a return is an
                // error.
                if ((lr & ~1u) - 33834018u < 22u) { throw Recomp.JumpError("FUN_02044420", 33834030, lr); }
                uint retFn = ctx.R14; Recomp.IndirectJump(ctx, lr); Recomp.TailJump(ctx, retFn, r14Orig);
            }
            // Bit 5 of the CPSR is the ARM Thumb state bit. It is copied from bit 0 of the return
            // address, so returning to an odd address continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Saves incoming R0 and R1 into the structure reached through the pointer at 35250668,
        /// with calls to FUN_0206A638 and FUN_0206BF14 around the stores. It then sets bit 0 of the
        /// byte at 34809040+4 and calls FUN_0205C7B4 with R0 = 0.
        /// </summary>
        public static void FUN_02044438(RecompContext ctx) {
            Recomp.NoteEntry(33834040);
            uint r14Orig = ctx.R14 & ~1u;
            // While a resume is pending, each call-return and branch-target address is tried in
            // turn and control jumps to the first match. This skips the push, so the pop at the
            // end reads whatever frame is already at R13.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33834064)) { goto PI_33834064; }
                if (Recomp.TakePendingResume(33834066)) { goto PI_33834066; }
                if (Recomp.TakePendingResume(33834082)) { goto PI_33834082; }
                if (Recomp.TakePendingResume(33834102)) { goto PI_33834102; }
                if (Recomp.TakePendingResume(33834154)) { goto PI_33834154; }
                if (Recomp.TakePendingResume(33834168)) { goto PI_33834168; }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834016, 4, true) + CPUTiming.FetchCycles(33834048, 6, true);
            Recomp.NoteBlock(ctx, 33834040);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33834040); }
            // Pushes R3 to R7 and R14 as a 24-byte frame below R13, lowest register at the lowest
            // address. The pop at the end reads the same offsets, so the two must stay in step.
            // SequentialSaving takes off a discount for the six-word burst.
            uint r13orig = ctx.R13;
            NTRModern.ARM9.Memory.Write32(r13orig-24,ctx.R3);
            NTRModern.ARM9.Memory.Write32(r13orig-24+4,ctx.R4);
            NTRModern.ARM9.Memory.Write32(r13orig-24+8,ctx.R5);
            NTRModern.ARM9.Memory.Write32(r13orig-24+12,ctx.R6);
            NTRModern.ARM9.Memory.Write32(r13orig-24+16,ctx.R7);
            NTRModern.ARM9.Memory.Write32(r13orig-24+20,ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13orig-24, 6, true);
            ctx.R13 = r13orig - 24;
            // R5 and R6 keep the incoming R0 and R1, because R0 and R1 are reused as arguments for
            // every call below.
            ctx.R5 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33834172);
            ctx.R0 = 35250668;
            ctx.R6 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30;
            // 30 << 4 = 480, so the word at base+480 is read and tested, where base is the pointer
            // loaded from 35250668.
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            uint r3 = ctx.R0;
            ctx.Z = r3 == 0;
            // R0 becomes 1 when that word is nonzero and 0 otherwise. The next test calls
            // FUN_0206A638 only in the nonzero case.
            if (ctx.Z)
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834064, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834048, 2, true);
                ctx.R0 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834066, true);
                goto PI_33834066;
            }
            PI_33834064:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834048, 1, true);
            ctx.R0 = 0;
            PI_33834066:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834048, 2, true);
            uint r0 = ctx.R0;
            ctx.Z = r0 == 0;
            uint r1, r12;
            if (ctx.Z)
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834082, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834048, 5, true) + CPUTiming.FetchCycles(33834080, 1, true);
                ctx.R0 = 30;
                ctx.R0 = ctx.R0 << 4;
                r3 = ctx.R1;
                r12 = ctx.R0;
                r0 = r3 + r12;
                ctx.C = r0 < r3; ctx.V = (int)((r3 ^ r0) & (r12 ^ r0)) < 0;
                ctx.R0 = r0;
                // The call gets R0 = base+480 and R1 = 0. N and Z are set from the zero, as a
                // flag-setting move does.
                r12 = 0;
                ctx.N = /*MI*/ (int)r12 < 0; ctx.Z = r12 == 0;
                ctx.R1 = r12;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
                ctx.R14 = 33834083;
                Recomp.PushActiveCall(33834082);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33834082)) return;
            }
            PI_33834082:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834080, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33834172);
            // The base pointer is reloaded from 35250668 after each call rather than kept in a
            // register, so every later access uses the value currently stored there.
            ctx.R4 = 35250668;
            ctx.R0 = 30;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 4;
            r12 = ctx.R1;
            r1 = ctx.R0;
            r0 = r12 + r1;
            ctx.C = r0 < r12; ctx.V = (int)((r12 ^ r0) & (r1 ^ r0)) < 0;
            ctx.R0 = r0;
            ctx.R1 = 1;
            ctx.R2 = 104;
            // R7 = 1 stays in place across the calls. It forms the 512 offset and the bit ORed in
            // further down, and FUN_0206BF14 is called with base+480, 1 and 104.
            r12 = 1;
            ctx.N = /*MI*/ (int)r12 < 0; ctx.Z = r12 == 0;
            ctx.R7 = r12;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            ctx.R14 = 33834103;
            Recomp.PushActiveCall(33834102);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33834102)) return;
            PI_33834102:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834080, 5, true) + CPUTiming.FetchCycles(33834112, 16, true) + CPUTiming.FetchCycles(33834144, 5, true);
            ctx.R1 = Loads.Word(ctx.R4);
            // R7 << 9 = 512, so incoming R0 goes to base+512 and again to base+516 (480+36).
            // Incoming R1 goes to base+520 and zero goes to base+524.
            ctx.R0 = ctx.R7 << 9;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R5);
            ctx.R0 = 30;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 36;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R5);
            ctx.R0 = 30;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 40;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ctx.R0 = 30;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 + 44;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = 30;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 4;
            r12 = ctx.R1;
            r1 = ctx.R0;
            r0 = r12 + r1;
            ctx.C = r0 < r12; ctx.V = (int)((r12 ^ r0) & (r1 ^ r0)) < 0;
            ctx.R0 = r0;
            // A second FUN_0206A638 call on base+480, this time with R1 = 1.
            r12 = 1;
            ctx.N = /*MI*/ (int)r12 < 0; ctx.Z = r12 == 0;
            ctx.R1 = r12;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 33834155;
            Recomp.PushActiveCall(33834154);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33834154)) return;
            PI_33834154:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834144, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33834176);
            ctx.R0 = 34809040;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 4);
            // ORing R7 (1) sets bit 0 of the byte at 34809040+4 and keeps its other bits.
            ctx.R1 = ctx.R1 | ctx.R7;
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
            r12 = 0;
            ctx.N = /*MI*/ (int)r12 < 0; ctx.Z = r12 == 0;
            ctx.R0 = r12;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933236, true);
            ctx.R14 = 33834169;
            Recomp.PushActiveCall(33834168);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33834168)) return;
            PI_33834168:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33834144, 1, true);
            // Pops the frame pushed at entry. The return address is read into r14r rather than
            // R14, and R13 moves back up 24 bytes.
            uint r13 = ctx.R13;
            uint sp = r13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp+4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(sp+8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(sp+12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(sp+16);
            uint r14r = NTRModern.ARM9.Memory.Read32(sp + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = r13 + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14r, (r14r & 1) != 0);
            if ((r14r & ~1u) != r14Orig) {
                // A return address equal to one of this routine's own labels continues there, like
                // a branch back into the body.
                switch (r14r & ~1u) {
                case 33834064: goto PI_33834064;
                case 33834066: goto PI_33834066;
                case 33834082: goto PI_33834082;
                }
                // Covers 33834042 to 33834179, the body past the entry, for addresses that matched
                // no label.
                if ((r14r & ~1u) - 33834042u < 138u) { throw Recomp.JumpError("FUN_02044438", 33834168, r14r); }
                uint retFn = ctx.R14; Recomp.IndirectJump(ctx, r14r); Recomp.TailJump(ctx, retFn, r14Orig);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14r & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Copies two consecutive halfwords from R1 to R0. The first load is sign-extended, but the
        /// 16-bit store drops the extension, so both values are copied bit for bit. R2 is zeroed as
        /// a flag-setting move, leaving Z = 1 and N = 0.
        /// </summary>
        public static void FUN_020444C4(RecompContext ctx) {
            Recomp.NoteEntry(33834180);
            uint r14Orig = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834176, 6, true);
            Recomp.NoteBlock(ctx, 33834180);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33834180); }
            uint r0 = 0;
            ctx.N = /*MI*/ (int)r0 < 0; ctx.Z = r0 == 0;
            ctx.R2 = r0;
            ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            uint lr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
            if ((lr & ~1u) != r14Orig) {
                // Rejects return addresses from 33834182 to 33834191, inside this short body.
                if ((lr & ~1u) - 33834182u < 10u) { throw Recomp.JumpError("FUN_020444C4", 33834190, lr); }
                uint retFn = ctx.R14; Recomp.IndirectJump(ctx, lr); Recomp.TailJump(ctx, retFn, r14Orig);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
        /// <summary>
        /// Walks six slots (R4 = i from 0 to 5) of the record at R0. A slot is filled when i + R2
        /// is below the bound in R3 and cleared otherwise. The routine returns the number of filled
        /// slots in R0 and also stores it at R0+18. The first stacked argument decides where each
        /// slot's source entry comes from.
        /// </summary>
        public static void FUN_020444D0(RecompContext ctx) {
            Recomp.NoteEntry(33834192);
            uint r14Orig = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33834224)) { goto PI_33834224; }
                if (Recomp.TakePendingResume(33834250)) { goto PI_33834250; }
                if (Recomp.TakePendingResume(33834272)) { goto PI_33834272; }
                if (Recomp.TakePendingResume(33834276)) { goto PI_33834276; }
                if (Recomp.TakePendingResume(33834286)) { goto PI_33834286; }
                if (Recomp.TakePendingResume(33834320)) { goto PI_33834320; }
                if (Recomp.TakePendingResume(33834322)) { goto PI_33834322; }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834176, 8, true) + CPUTiming.FetchCycles(33834208, 8, true);
            Recomp.NoteBlock(ctx, 33834192);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33834192); }
            uint r13orig = ctx.R13;
            NTRModern.ARM9.Memory.Write32(r13orig-24,ctx.R3);
            NTRModern.ARM9.Memory.Write32(r13orig-24+4,ctx.R4);
            NTRModern.ARM9.Memory.Write32(r13orig-24+8,ctx.R5);
            NTRModern.ARM9.Memory.Write32(r13orig-24+12,ctx.R6);
            NTRModern.ARM9.Memory.Write32(r13orig-24+16,ctx.R7);
            NTRModern.ARM9.Memory.Write32(r13orig-24+20,ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13orig-24, 6, true);
            ctx.R13 = r13orig - 24;
            // Reserves 16 bytes of locals. sp+0 holds the bound, sp+4 holds R5+2i, sp+8 holds
            // R1+2*R2, and sp+12 holds R5+68. sp+40 lies 16+24 bytes above the new R13, at the
            // caller's first stacked argument.
            ctx.R13 = ctx.R13 - 16;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R7 = ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = ctx.R7 << 1;
            // With sp+8 = R1 + 2*R2, the halfword at sp+8 + 2i is element R2+i of the halfword
            // array at R1. For example, R2 = 2 and i = 3 read R1+10.
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R0 + 68;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            // R6 counts filled slots and R4 is the slot index. Both start at zero before the loop.
            ctx.R6 = 0;
            ctx.R4 = 0;
            // Overwrites the R5 stored at sp+12 just above with R5+68, the start of the 18-byte
            // entries passed to FUN_0203C1A0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            PI_33834224:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834208, 4, true);
            Recomp.NoteBlock(ctx, 33834224);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33834224); }
            ctx.R0 = Loads.Word(ctx.R13);
            // R3 = i + R7 is compared with the bound at sp+0. N != V after the subtraction means
            // signed less-than, which sends the slot to the fill path.
            ctx.R3 = ctx.R4 + ctx.R7;
            uint r12 = ctx.R3;
            uint r0 = ctx.R0;
            uint r1 = r12 - r0;
            ctx.N = /*MI*/ (int)r1 < 0;
            ctx.V = (((r12 ^ r0) & (r12 ^ r1)) & 0x80000000u) != 0;
            if (ctx.N != ctx.V)
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834250, true);
            else
            {
                // Out-of-range slot: the halfword at R5+56+2i and the word at R5+32+4i are zeroed,
                // and the count is skipped. For i = 2 that is R5+60 and R5+40.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834208, 4, true) + CPUTiming.FetchCycles(33834240, 5, true);
                ctx.R0 = ctx.R4 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write16(ctx.R1 + 56, (ushort)ctx.R0);
                ctx.R0 = ctx.R4 << 2;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 32, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834322, true);
                goto PI_33834322;
            }
            PI_33834250:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834240, 8, true);
            // Fill path. R2 = 2i is kept for the table lookup at PI_33834276, R5+2i is saved at
            // sp+4, and the halfword at R5+20+2i is zeroed.
            ctx.R2 = ctx.R4 << 1;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R1 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 20, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            r12 = ctx.R0;
            ctx.Z = r12 == 0;
            // With a zero stacked argument the source entry comes from the table at 35256856.
            // Otherwise FUN_020DAF64 is called with R0 = i + R7, and its R0 result becomes the
            // source pointer in R1.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834276, true);
                goto PI_33834276;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834240, 3, true);
                r12 = ctx.R3;
                r0 = 0;
                r1 = r12 + r0;
                ctx.N = /*MI*/ (int)r1 < 0; ctx.Z = r1 == 0;
                ctx.C = r1 < r12; ctx.V = (int)((r12 ^ r1) & (r0 ^ r1)) < 0;
                ctx.R0 = r1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34451300, true);
                ctx.R14 = 33834273;
                Recomp.PushActiveCall(33834272);
                Funcs.FUN_020DAF64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33834272)) return;
            }
            PI_33834272:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834272, 2, true);
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834286, true);
            goto PI_33834286;
            PI_33834276:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834272, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R2);
            // The index halfword is shifted by 6, which makes the table entries 64 bytes. An index
            // of 3 gives 35256856 + 192.
            ctx.R1 = ctx.R0 << 6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33834336);
            ctx.R0 = 35256856;
            ctx.R1 = ctx.R0 + ctx.R1;
            PI_33834286:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834272, 9, true) + CPUTiming.FetchCycles(33834304, 8, true);
            // The word at source+32 goes to R5+32+4i, and the byte at source+41 is widened into
            // the halfword at R5+56+2i through the pointer saved at sp+4.
            ctx.R2 = ctx.R4 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + 32);
            ctx.R2 = ctx.R5 + ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 32, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 41;
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R1 + 12;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 56, (ushort)ctx.R2);
            ctx.R0 = 18;
            ctx.R2 = ctx.R4;
            // R0 = (R5+68) + 18i and R1 = source+12 are passed to FUN_0203C1A0. For example, i = 5
            // gives R5+158.
            r12 = ctx.R0 * ctx.R2;
            ctx.R2 = r12;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            r12 = ctx.R0;
            r0 = ctx.R2;
            r1 = r12 + r0;
            ctx.N = /*MI*/ (int)r1 < 0; ctx.Z = r1 == 0;
            ctx.C = r1 < r12; ctx.V = (int)((r12 ^ r1) & (r0 ^ r1)) < 0;
            ctx.R0 = r1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33800608, true);
            ctx.R14 = 33834321;
            Recomp.PushActiveCall(33834320);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33834320)) return;
            PI_33834320:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834304, 1, true);
            // Only the fill path reaches this increment, so R6 ends as the number of filled slots,
            // from 0 to 6.
            ctx.R6 = ctx.R6 + 1;
            PI_33834322:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33834304, 3, true);
            ctx.R4 = ctx.R4 + 1;
            r12 = ctx.R4;
            r0 = 6;
            r1 = r12 - r0;
            ctx.N = /*MI*/ (int)r1 < 0;
            ctx.V = (((r12 ^ r0) & (r12 ^ r1)) & 0x80000000u) != 0;
            // Loops while R4 < 6 as a signed compare, so the body runs six times.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33834224, true);
                goto PI_33834224;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33834304, 4, true);
            // The count is stored as a halfword at R5+18 and returned in R0. Adding zero sets N
            // and Z from it, with C and V cleared.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 18, (ushort)ctx.R6);
            r12 = ctx.R6;
            r0 = 0;
            r1 = r12 + r0;
            ctx.N = /*MI*/ (int)r1 < 0; ctx.Z = r1 == 0;
            ctx.C = r1 < r12;
            ctx.V = (int)((r12 ^ r1) & (r0 ^ r1)) < 0;
            ctx.R0 = r1;
            // Releases the 16 bytes of locals first, so the pop below starts at the saved R3.
            ctx.R13 = ctx.R13 + 16;
            uint r13 = ctx.R13;
            uint sp = r13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp+4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(sp+8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(sp+12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(sp+16);
            uint r14r = NTRModern.ARM9.Memory.Read32(sp + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = r13 + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14r, (r14r & 1) != 0);
            if ((r14r & ~1u) != r14Orig) {
                // Return addresses that match labels inside this routine continue the body there.
                switch (r14r & ~1u) {
                case 33834224: goto PI_33834224;
                case 33834250: goto PI_33834250;
                case 33834276: goto PI_33834276;
                case 33834286: goto PI_33834286;
                case 33834322: goto PI_33834322;
                }
                // Covers 33834194 to 33834339 for addresses inside the body that matched no label.
                if ((r14r & ~1u) - 33834194u < 146u) { throw Recomp.JumpError("FUN_020444D0", 33834334, r14r); }
                uint retFn = ctx.R14; Recomp.IndirectJump(ctx, r14r); Recomp.TailJump(ctx, retFn, r14Orig);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14r & 1) << 5), 0xFF);
        }
    }
}

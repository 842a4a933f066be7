/*
 * Runs a set of ARM7 routines against the RecompContext register file. Each routine adds estimated
 * cycles to NTRModern.ARM7.Scheduler.Cycles and services scheduler events when the count reaches
 * NextEvent at a block entry. Branches between blocks are direct C# calls, so loops become mutual
 * recursion between a FUN_ entry and its static_1_ companions, and all loop state lives in ctx
 * registers. Routines that pop R14 from the emulated stack compare it with the return address
 * captured on entry; a match is a normal return, a target inside the routine throws, and any other
 * target goes to Recomp.IndirectJump. One chain polls bit 0 of a halfword until it reads clear and
 * then sets it; the other finds the lowest and highest set bits of a 16-bit mask and searches
 * outward from their midpoint.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_037FBEF0 with R0 = R5, R1 = R7 and R2 = R4. If the result in R0 is signed
        /// negative, it leaves through static_1_03805084. Otherwise it calls FUN_037FCEB4 with a
        /// constant word in R0, restores six saved registers from the stack and returns through
        /// R14.
        /// </summary>
        public static void FUN_0380508C(RecompContext ctx)
        {
            Recomp.NoteEntry(58740876);
            // Bit 0 of R14 selects Thumb state on return, so it is cleared to get the address that
            // the popped R14 is compared against at exit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            // When an unwind is being resumed, resumePoint picks the block to restart in: 1
            // restarts just after the FUN_037FBEF0 call, 2 just after the FUN_037FCEB4 call, and 0
            // runs from the top. The values tested are the same ones stored into R14 before each
            // call.
            int resumePoint = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58740892)) resumePoint = 1;
                else if (Recomp.TakePendingResume(58740908)) resumePoint = 2;
            }
            if (resumePoint == 0) {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 58740876);
                // Scheduler events are serviced here, once per block entry, after the block's base
                // cost is added.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58740876); }
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R7;
                ctx.R2 = ctx.R4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // R14 gets the resume value so the callee returns to it. If an unwind is in
                // progress and TryResumeAt refuses this point, the routine returns at once and
                // leaves registers and stack as the callee left them.
                ctx.R14 = 58740892;
                Recomp.PushActiveCall(58740892);
                Funcs.FUN_037FBEF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58740892)) { return; }
            }
            // resumePoint 2 skips this whole block, so resuming after the second call goes
            // straight to the register restore.
            if (resumePoint <= 1) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                {
                    // ARM7 compare
                    uint lhs = ctx.R0;
                    uint rhs = 0u;

                    uint diff = lhs - rhs;
                    ctx.N = (diff & 0x80000000u) != 0;
                    ctx.Z = (diff == 0x00000000u);
                    ctx.C = (lhs >= rhs);
                    ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
                }
                // N != V is the ARM signed less-than test. Against 0, V is always clear and N is
                // bit 31, so the branch is taken exactly when R0 has bit 31 set, e.g. 0xFFFFFFFF.
                if ((ctx.N != ctx.V)) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The link is captured before the branch target runs, so TailJump gets R14 as
                    // it stood at the branch together with this routine's own return address.
                    link = ctx.R14;
                    Funcs.static_1_03805084(ctx);
                    Recomp.TailJump(ctx, link, returnAddress);
                    return; }
                NTRModern.ARM7.Scheduler.Cycles += 6;
                // A constant word from emulated memory becomes the argument to FUN_037FCEB4.
                ctx.R0 = Loads.Word(0x038050B4);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 58740908;
                Recomp.PushActiveCall(58740908);
                Funcs.FUN_037FCEB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58740908)) { return; }
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            {
                // LDMFD SP!, {R3,R4,R5,R6,R7,R14} (ascending)
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                ctx.R14 = Memory.Read32(addr + 20);
                // The six reads are charged at the block's flat rate, and the amount
                // SequentialSaving returns for the burst is taken back off.
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6);
                ctx.R13 = sp + 6 * 4;
            }
            uint target = ctx.R14;
            // Jump cost depends on the target and on whether bit 0 selects Thumb state.
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A popped R14 equal to the entry return address is the normal return. Otherwise the
            // unsigned difference from the range start catches targets inside this routine, e.g.
            // start + 4 gives 4 < 38 and throws. A target below the start wraps to a huge value
            // and, like any target past the range, goes to IndirectJump.
            if ((target & 0xFFFFFFFE) != returnAddress) {
                if ((target & 0xFFFFFFFE) - 58740878u < 38u) /* inside function range */ {
                    throw Recomp.JumpError("FUN_0380508C", 0x038050B0, target);
                }
                link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb flag, as a BX-style return would, and
            // keeps the other CPSR bits in the value written.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3, R4, R5 and R14, then calls FUN_037FCE60 with a constant word in R0. It then
        /// loads R4 with a halfword address from a constant, sets R5 = 0x100 and enters the
        /// FUN_038050D8 poll loop, which does the matching restore and return.
        /// </summary>
        public static void FUN_038050B8(RecompContext ctx)
        {
            Recomp.NoteEntry(58740920);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            // On a resume at the point after FUN_037FCE60, both the push and the call are skipped,
            // so the four saved words are not written a second time.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58740932)) {
            NTRModern.ARM7.Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58740920);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58740920); }
            uint sp = ctx.R13;
            {
                // STMFD SP!, {R3,R4,R5,R14} (descending)
                uint addr = sp - 4 * 4;
                // R3 goes to the lowest address and R14 to the highest, the layout that the LDMFD
                // in FUN_038050D8 reads back.
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4);
                ctx.R13 = sp - 4 * 4;
            }
            ctx.R0 = Loads.Word(0x03805100);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 58740932;
            Recomp.PushActiveCall(58740932);
            Funcs.FUN_037FCE60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58740932)) { return; }
            } // pending-resume guard
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R4 = Loads.Word(0x03805104);
            // R5 is the argument passed to FUN_037FBF70 on every poll retry in static_1_038050D0.
            ctx.R5 = 0x100;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            link = ctx.R14;
            Funcs.FUN_038050D8(ctx);
            Recomp.TailJump(ctx, link, returnAddress);
        }

        /// <summary>
        /// Retry step of the poll loop: calls FUN_037FBF70 with R0 = R5, then re-enters
        /// FUN_038050D8 to test the flag again. It calls FUN_038050D8 directly, without the link
        /// capture and TailJump used elsewhere, so each retry nests one more C# call.
        /// </summary>
        public static void static_1_038050D0(RecompContext ctx)
        {
            Recomp.NoteEntry(58740944);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58740944);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58740944); }
            ctx.R0 = ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 58740952;
            Recomp.PushActiveCall(58740952);
            Funcs.FUN_037FBF70(ctx);
            Recomp.PopActiveCall();
            // If FUN_037FBF70 starts an unwind that is not resumed here, the loop stops without
            // re-testing the flag.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58740952)) { return; }
            Funcs.FUN_038050D8(ctx);
        }

        /// <summary>
        /// Reads the halfword at R4 and, while bit 0 is set, loops through static_1_038050D0. Once
        /// bit 0 reads clear, it writes the halfword back with bit 0 set, e.g. 0x0006 becomes
        /// 0x0007, loads R0 through two pointer hops and returns through the frame saved by
        /// FUN_038050B8.
        /// </summary>
        public static void FUN_038050D8(RecompContext ctx)
        {
            Recomp.NoteEntry(58740952);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58740952);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58740952); }
            ctx.R1 = Loads.Halfword(ctx.R4);
            {
                // Only N and Z change, so C and V keep the values they had before.
                uint result = ctx.R1 & 0x00000001u;
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = (result == 0x00000000u);
            }
            // While bit 0 is set, control goes to the retry step.
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_038050D0(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = Loads.Word(0x03805108);
            // R1 still holds the halfword read at block entry, so the stored value is that read
            // with bit 0 added. No event check or call happens between the read and this write on
            // this path.
            ctx.R1 = ctx.R1 | 0x00000001u;
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            // R0 becomes the word at offset 8 of the pointer stored at offset 0x54C of the address
            // loaded from the constant, and it is left in R0 on return.
            ctx.R0 = Loads.Word(ctx.R0 + 0x54C);
            ctx.R0 = Loads.Word(ctx.R0 + 0x8);
            {
                // LDMFD SP!, {R3,R4,R5,R14} (ascending)
                uint sp = ctx.R13;
                uint addr = sp;
                // These are the four words pushed by FUN_038050B8, so R14 receives the return
                // address saved there.
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R14 = Memory.Read32(addr + 12);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4);
                ctx.R13 = sp + 4 * 4;
            }
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFE) != returnAddress) {
                // Returns into this routine's own 38-byte range raise a JumpError; other
                // unexpected targets go through IndirectJump.
                if ((target & 0xFFFFFFFE) - 58740954u < 38u) /* inside function range */ {
                    throw Recomp.JumpError("FUN_038050D8", 0x038050FC, target);
                }
                link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4, R5, R6 and R14, masks R0 with a constant word and keeps the low 16 bits in R6.
        /// An empty mask leaves through static_1_038051EC with R0 = 0. Otherwise the upward scan
        /// starts at FUN_0380513C with R0 = 0 as the bit index and R1 = 1 as the shift base.
        /// </summary>
        public static void FUN_0380510C(RecompContext ctx)
        {
            Recomp.NoteEntry(58741004);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 58741004);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741004); }
            uint sp = ctx.R13;
            {
                // STMFD SP!, {R4,R5,R6,R14} (descending)
                uint addr = sp - 4 * 4;
                Memory.Write32(addr + 0, ctx.R4);
                Memory.Write32(addr + 4, ctx.R5);
                Memory.Write32(addr + 8, ctx.R6);
                Memory.Write32(addr + 12, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4);
                ctx.R13 = sp - 4 * 4;
            }
            ctx.R2 = Loads.Word(0x038051F4);
            ctx.R1 = 0x00000001u;
            // The AND, LSL #16 and LSR #16 keep bits 0–15 of R0 & R2; e.g. R0 = 0x12345 with all
            // bits set in R2 gives 0x2345.
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            uint masked = ctx.R0 >> 16;
            ctx.N = (masked & 0x80000000u) != 0;
            ctx.Z = (masked == 0x00000000u);
            // C is bit 15 of the value being shifted right, which is always 0 after the LSL #16,
            // so C ends up clear.
            ctx.C = (ctx.R0 & 0x00008000u) != 0;
            ctx.R6 = masked;
            // R0 is zeroed after the flags are taken, so Z still reflects the mask. On the empty
            // branch static_1_038051EC sees R0 = 0; on the other branch it is the starting bit
            // index.
            ctx.R0 = 0x00000000u;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_038051EC(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            link = ctx.R14;
            Funcs.FUN_0380513C(ctx);
            Recomp.TailJump(ctx, link, returnAddress);
        }

        /// <summary>
        /// Body of the upward scan: tests bit R0 of R6. A set bit goes to static_1_03805144 with R0
        /// holding the lowest set bit's index; a clear bit increments R0 and re-enters
        /// FUN_0380513C. For example, R6 = 0x0028 stops at R0 = 3 after testing bits 0, 1 and 2.
        /// </summary>
        public static void static_1_03805130(RecompContext ctx)
        {
            Recomp.NoteEntry(58741040);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58741040);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741040); }
            {
                // LSL with carry
                uint result = ctx.R6 & LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = (result == 0x00000000u);
                ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R1, ctx.R0 & 0xFF, ctx.C);
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_03805144(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R0 = ctx.R0 + 1u;
            // Each bit tested nests another C# call, and there are at most 16 increments before R0
            // reaches 16.
            Funcs.FUN_0380513C(ctx);
        }

        /// <summary>
        /// Loop head for the upward scan: while R0 &lt; 16 (signed) it tests the next bit. At 16 it
        /// sets R12 = 15 and starts the downward scan. A non-empty mask from FUN_0380510C never
        /// takes that path, because a set bit below 16 stops the scan first.
        /// </summary>
        public static void FUN_0380513C(RecompContext ctx)
        {
            Recomp.NoteEntry(58741052);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58741052);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741052); }
            {
                // ARM7 compare
                uint lhs = ctx.R0;
                uint rhs = 0x00000010u;

                uint diff = lhs - rhs;
                ctx.N = (diff & 0x80000000u) != 0;
                ctx.Z = (diff == 0x00000000u);
                ctx.C = (lhs >= rhs);
                ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
            }
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_03805130(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R12 = 0x0000000Fu;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            link = ctx.R14;
            Funcs.FUN_03805158(ctx);
            Recomp.TailJump(ctx, link, returnAddress);
        }

        /// <summary>
        /// The lowest set bit has been found: R0 keeps its index, and the downward scan for the
        /// highest set bit starts at bit 15.
        /// </summary>
        public static void static_1_03805144(RecompContext ctx)
        {
            Recomp.NoteEntry(58741060);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58741060);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741060); }
            ctx.R12 = 0x0000000Fu;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            link = ctx.R14;
            Funcs.FUN_03805158(ctx);
            Recomp.TailJump(ctx, link, returnAddress);
        }

        /// <summary>
        /// Body of the downward scan: tests bit R12 of R6. A set bit goes to static_1_03805160 with
        /// R12 as the highest set bit's index; otherwise R12 is decremented and FUN_03805158 runs
        /// again.
        /// </summary>
        public static void static_1_0380514C(RecompContext ctx)
        {
            Recomp.NoteEntry(58741068);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58741068);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741068); }
            {
                // LSL with carry
                uint result = ctx.R6 & LibRecomp.Shifter.LSL(ctx.R1, ctx.R12 & 0xFF);
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = (result == 0x00000000u);
                ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R1, ctx.R12 & 0xFF, ctx.C);
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_03805160(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R12 = ctx.R12 - 1u;
            Funcs.FUN_03805158(ctx);
        }

        /// <summary>
        /// Downward loop head: while R12 is non-zero it tests bit R12. Reaching 0 treats bit 0 as
        /// the highest bit, which for a non-empty mask means bit 0 alone is set. Then R5 = R12 - R0
        /// is the span between the highest and lowest bits. A span under 5 returns the lowest bit
        /// alone as a mask; otherwise the midpoint search starts.
        /// </summary>
        public static void FUN_03805158(RecompContext ctx)
        {
            Recomp.NoteEntry(58741080);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58741080);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741080); }
            {
                // ARM7 compare
                uint lhs = ctx.R12;
                uint rhs = 0x00000000u;

                uint diff = lhs - rhs;
                ctx.N = (diff & 0x80000000u) != 0;
                ctx.Z = (diff == 0x00000000u);
                ctx.C = (lhs >= rhs);
                ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_0380514C(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // For mask 0x0028 this gives R0 = 3, R12 = 5 and R5 = 2.
            ctx.R5 = ctx.R12 - ctx.R0;
            {
                // ARM7 compare
                uint lhs = ctx.R5;
                uint rhs = (5u);

                uint diff = lhs - rhs;
                ctx.N = (diff & 0x80000000u) != 0;
                ctx.Z = (diff == 0x00000000u);
                ctx.C = (lhs >= rhs);
                ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
            }
            // These four LT-conditioned steps form R0 = (1 << R0) & 0xFFFF and leave via
            // static_1_038051EC; for mask 0x0028 that is 0x0008. None of them changes the flags,
            // so all four make the same decision.
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            }
            if ((ctx.N != ctx.V)) {
                ctx.R0 = ctx.R0 << 16;
            }
            if ((ctx.N != ctx.V)) {
                ctx.R0 = ctx.R0 >> 16;
            }
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_038051EC(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            // R14 = (R12 + R0) / 2, rounded toward zero. Adding the sign bit before the arithmetic
            // shift corrects negative sums; for the non-negative indices here it is a plain
            // halving, e.g. 0 and 15 give 7. R14 now serves as the probe position, and its link
            // value is already in the frame pushed by FUN_0380510C.
            ctx.R2 = ctx.R12 + ctx.R0;
            ctx.R2 = ctx.R2 + (ctx.R2 >> 31);
            ctx.R14 = (uint)((int)ctx.R2 >> 1);
            // R4 counts probes; FUN_038051B0 stops probing when R4 reaches the span in R5.
            ctx.R4 = 0x00000000u;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            link = ctx.R14;
            Funcs.FUN_038051B0(ctx);
            Recomp.TailJump(ctx, link, returnAddress);
        }

        /// <summary>
        /// The highest set bit has been found at R12: this does the same span test, short-span
        /// result and midpoint setup as the tail of FUN_03805158.
        /// </summary>
        public static void static_1_03805160(RecompContext ctx)
        {
            Recomp.NoteEntry(58741088);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 58741088);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741088); }
            ctx.R5 = ctx.R12 - ctx.R0;
            {
                // ARM7 compare
                uint lhs = ctx.R5;
                uint rhs = (5u);

                uint diff = lhs - rhs;
                ctx.N = (diff & 0x80000000u) != 0;
                ctx.Z = (diff == 0x00000000u);
                ctx.C = (lhs >= rhs);
                ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
            }
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            }
            if ((ctx.N != ctx.V)) {
                ctx.R0 = ctx.R0 << 16;
            }
            if ((ctx.N != ctx.V)) {
                ctx.R0 = ctx.R0 >> 16;
            }
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_038051EC(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R2 = ctx.R12 + ctx.R0;
            ctx.R2 = ctx.R2 + (ctx.R2 >> 31);
            ctx.R14 = (uint)((int)ctx.R2 >> 1);
            ctx.R4 = 0x00000000u;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            link = ctx.R14;
            Funcs.FUN_038051B0(ctx);
            Recomp.TailJump(ctx, link, returnAddress);
        }

        /// <summary>
        /// One probe of the midpoint search: moves R14 by plus or minus R4 and tests bit R14 of R6.
        /// A set bit leaves through static_1_038051B8; a clear bit increments R4 and loops back.
        /// </summary>
        public static void static_1_0380518C(RecompContext ctx)
        {
            Recomp.NoteEntry(58741132);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 58741132);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741132); }
            // For non-negative R4, R3 is 0. The shift moves bit 0 of R4 to bit 31, and rotating
            // right by 31 brings it back to bit 0. So R2 = 2 * (R4 & 1) - 1, which is +1 for odd
            // R4 and 0xFFFFFFFF (-1) for even R4.
            ctx.R3 = ctx.R4 >> 31;
            ctx.R2 = (ctx.R4 << 31) - ctx.R3;
            ctx.R2 = ctx.R3 + uint.RotateRight(ctx.R2, 31);
            ctx.R2 = ctx.R2 << 1;
            ctx.R2 = ctx.R2 - 0x00000001u;
            NTRModern.ARM7.Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R2);
            // R14 += R4 * R2 adds R4 when it is odd and subtracts it when it is even. With
            // midpoint 7, the probes are 7 (R4 = 0), 8, 6, 9, 5, 10, and so on.
            ctx.R14 = ctx.R4 * ctx.R2 + ctx.R14;
            {
                // LSL with carry
                uint result = ctx.R6 & LibRecomp.Shifter.LSL(ctx.R1, ctx.R14 & 0xFF);
                ctx.N = (result & 0x80000000u) != 0;
                ctx.Z = (result == 0x00000000u);
                ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R1, ctx.R14 & 0xFF, ctx.C);
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_038051B8(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 2;
            ctx.R4 = ctx.R4 + 1u;
            Funcs.FUN_038051B0(ctx);
        }

        /// <summary>
        /// Loop head for the midpoint search: while R4 &lt; R5 (signed) it probes again. Once the
        /// probes run out, it builds the result mask in R0 from the highest bit R12, the lowest bit
        /// R0 and, when the last probe R14 is at least 5 bits from both ends, bit R14. It then
        /// restores R4, R5, R6 and R14 from the frame pushed by FUN_0380510C and returns.
        /// </summary>
        public static void FUN_038051B0(RecompContext ctx)
        {
            Recomp.NoteEntry(58741168);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint link;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58741168);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58741168); }
            {
                // ARM7 compare
                uint lhs = ctx.R4;
                uint rhs = ctx.R5;

                uint diff = lhs - rhs;
                ctx.N = (diff & 0x80000000u) != 0;
                ctx.Z = (diff == 0x00000000u);
                ctx.C = (lhs >= rhs);
                ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
            }
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                link = ctx.R14;
                Funcs.static_1_0380518C(ctx);
                Recomp.TailJump(ctx, link, returnAddress);
                return; }
            NTRModern.ARM7.Scheduler.Cycles += 32;
            // Checks R12 - R14 >= 5 first. Only if that holds is R14 - R0 computed and compared,
            // so afterwards N != V means the last probe lies within 5 of either end.
            ctx.R2 = ctx.R12 - ctx.R14;
            {
                // ARM7 compare
                uint lhs = ctx.R2;
                uint rhs = (5u);

                uint diff = lhs - rhs;
                ctx.N = (diff & 0x80000000u) != 0;
                ctx.Z = (diff == 0x00000000u);
                ctx.C = (lhs >= rhs);
                ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
            }
            if ((ctx.N == ctx.V)) {
                ctx.R2 = ctx.R14 - ctx.R0;
            }
            if ((ctx.N == ctx.V)) {
                {
                    // ARM7 compare
                    uint lhs = ctx.R2;
                    uint rhs = (5u);

                    uint diff = lhs - rhs;
                    ctx.N = (diff & 0x80000000u) != 0;
                    ctx.Z = (diff == 0x00000000u);
                    ctx.C = (lhs >= rhs);
                    ctx.V = ((lhs ^ rhs) & (lhs ^ diff) & 0x80000000u) != 0;
                }
            }
            // Exactly one group runs, since the flags do not change. N != V gives (1 << R12) | (1
            // << R0); otherwise the result is (1 << R14) | (1 << R12) | (1 << R0). Each is cut to
            // 16 bits. For R0 = 0 and R12 = 15, R14 = 7 gives 0x8081, while R14 = 12 gives 0x8001
            // because 15 - 12 = 3.
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R2 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R12 & 0xFF);
            }
            if ((ctx.N != ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = ctx.R2 | LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            }
            if ((ctx.N == ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R2 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R14 & 0xFF);
            }
            if ((ctx.N != ctx.V)) {
                ctx.R0 = ctx.R0 << 16;
            }
            if ((ctx.N == ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R2 = ctx.R2 | LibRecomp.Shifter.LSL(ctx.R1, ctx.R12 & 0xFF);
            }
            if ((ctx.N != ctx.V)) {
                ctx.R0 = ctx.R0 >> 16;
            }
            if ((ctx.N == ctx.V)) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = ctx.R2 | LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFF);
            }
            if ((ctx.N == ctx.V)) {
                ctx.R0 = ctx.R0 << 16;
            }
            if ((ctx.N == ctx.V)) {
                ctx.R0 = ctx.R0 >> 16;
            }
            {
                // LDMFD SP!, {R4,R5,R6,R14} (ascending)
                uint sp = ctx.R13;
                uint addr = sp;
                // These are the four words FUN_0380510C pushed, so R14 gets that routine's return
                // address back.
                ctx.R4 = Memory.Read32(addr + 0);
                ctx.R5 = Memory.Read32(addr + 4);
                ctx.R6 = Memory.Read32(addr + 8);
                ctx.R14 = Memory.Read32(addr + 12);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4);
                ctx.R13 = sp + 4 * 4;
            }
            uint target = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFE) != returnAddress) {
                // Targets inside this routine's 66-byte range throw; any other mismatch goes to
                // IndirectJump.
                if ((target & 0xFFFFFFFE) - 58741170u < 66u) /* inside function range */ {
                    throw Recomp.JumpError("FUN_038051B0", 0x038051F0, target);
                }
                link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}

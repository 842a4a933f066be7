/*
 * Saves R3–R7 and the return address, does three read-modify-write passes on the halfword at
 * 0x04000304, and calls FUN_020029CC. If the halfword at 0x021139C2 is zero, it then calls
 * FUN_02002F08 repeatedly and stores each result there until a nonzero halfword is stored. Next it
 * clears locations near 0x04000000 and makes two calls, with 0x04000008 and 0x04001000 as R1, to
 * either FUN_02004D50 or FUN_01FF97D0. The word at 0x020F9E64 chooses between those two callees.
 * Finally it writes 0x100 to four halfwords in each of two blocks and pops its frame. Each call
 * site has a label, so an unwinding can resume just after it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02001654(RecompContext ctx)
            {
                NoteEntry(0x02001654u);
                uint return_pc = ctx.R14 & 0xFFFFFFFEu;
                // On re-entry during an unwinding, this jumps straight to the label being resumed
                // and skips the push, so the frame must already be on the stack.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x0200167Au)) goto b_0200167A;
                    if (TakePendingResume(0x02001684u)) goto b_02001684;
                    if (TakePendingResume(0x02001688u)) goto b_02001688;
                    if (TakePendingResume(0x02001692u)) goto b_02001692;
                    if (TakePendingResume(0x0200169Au)) goto b_0200169A;
                    if (TakePendingResume(0x020016BCu)) goto b_020016BC;
                    if (TakePendingResume(0x020016CEu)) goto b_020016CE;
                    if (TakePendingResume(0x020016D0u)) goto b_020016D0;
                    if (TakePendingResume(0x020016DAu)) goto b_020016DA;
                    if (TakePendingResume(0x020016E8u)) goto b_020016E8;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001640u, 6, true) + CPUTiming.FetchCycles(0x02001660u, 13, true));
                NoteBlock(ctx, 0x02001654u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02001654u);
                // push {r3-r7, lr} (STMDB pre-decrement)
                {
                    // Frame layout after the push: R3 at R13, R4 at +4, R5 at +8, R6 at +12, R7 at
                    // +16 and the return address at +20. The pop at the end reads the same
                    // offsets.
                    uint base_addr = ctx.R13 - 24u;
                    var _b0 = base_addr;
                    Memory.Write32(_b0, ctx.R3);
                    Memory.Write32(_b0 + (uint)(4u), ctx.R4);
                    Memory.Write32(_b0 + (uint)(8u), ctx.R5);
                    Memory.Write32(_b0 + (uint)(12u), ctx.R6);
                    Memory.Write32(_b0 + (uint)(16u), ctx.R7);
                    Memory.Write32(_b0 + (uint)(20u), ctx.R14);
                    Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(_b0, 6, true));
                }
                ctx.R13 = ctx.R13 - 24u;
                // ReadWordCycles charges for a literal load whose value is then written as a
                // constant on the next line; the same pattern recurs below.
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001704u);
                ctx.R0 = 0x04000304u;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001708u);
                ctx.R4 = 0xFFFFFDF1u;
                // Worked example: R0 >> 11 is 0x04000304 >> 11 = 0x8000, so the next two steps
                // write the halfword back with bit 15 set and every other bit kept.
                ctx.R2 = (uint)Loads.Halfword(ctx.R0);
                { uint _m3 = ctx.R0 >> (int)(11u); ctx.R1 = ctx.R1 = _m3; }
                { uint _m3 = ctx.R1 | ctx.R2; ctx.R1 = ctx.R1 = _m3; }
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                // In the second pass, ANDing with 0xFFFFFDF1 clears bits 1, 2, 3 and 9, and ORing
                // 0x20E sets the same bits, so the net effect is to force those bits on. For
                // example, 0x8001 becomes 0x820F.
                ctx.R1 = (uint)Loads.Halfword(ctx.R0);
                // add r2,r1,#0
                {
                    // Adding zero copies R1 into R2; C and V always come out clear.
                    uint la1 = ctx.R1, lb1 = (uint)(0u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R2 = rv1;
                }
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0200170Cu);
                ctx.R1 = 0x20Eu;
                { uint _m3 = (uint)(ctx.R2 & ctx.R4); ctx.R2 = ctx.R2 = _m3; }
                { uint _m3 = ctx.R2 | ctx.R1; ctx.R1 = ctx.R1 = _m3; }
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                // The third pass ORs in 1, setting bit 0 of the halfword and keeping the rest.
                ctx.R2 = (uint)Loads.Halfword(ctx.R0);
                ctx.R1 = (uint)(1u);
                {
                    uint op1 = ctx.R1 | ctx.R2;
                    ctx.N = ((int)op1) < 0; ctx.Z = op1 == 0u; ctx.R1 = op1;
                }
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020029CCu, true);
                // R14 gets the return address with bit 0 set, marking a Thumb return.
                // PushActiveCall records the matching label address so an unwinding can resume at
                // b_0200167A.
                ctx.R14 = 0x0200167Bu; PushActiveCall(0x0200167Au);
                Funcs.FUN_020029CC(ctx);
                PopActiveCall();
                // If an unwinding is in progress and it cannot resume here, the routine returns at
                // once without popping its frame; the same check follows every call below.
                if (IsUnwinding && !TryResumeAt(0x0200167Au)) return;
            b_0200167A:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001660u, 3, true) + CPUTiming.FetchCycles(0x02001680u, 1, true));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001710u);
                ctx.R6 = 0x021139C0u;
                // Only the Z result of comparing the halfword at 0x021139C2 with zero is used: a
                // nonzero value skips the whole polling loop.
                ctx.R0 = (uint)Loads.Halfword(ctx.R6 + 2u);
                { uint _ar = ctx.R0; uint _br = (uint)(0u); uint _rr = _ar - _br; ctx.Z = _rr == 0u; ctx.V = (int)((_ar ^ _br) & (_ar ^ _rr)) < 0; }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200169Au, true);
                    goto b_0200169A;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02001680u, 1, true);
                { uint _mr = (uint)((int)ctx.R4 >> (int)(8u)); ctx.N = ((int)_mr) < 0; ctx.Z = _mr == 0u; ctx.C = (ctx.R4 & 0x80u) != 0u; ctx.R4 = _mr; }
            // Loop head. It is reached by falling through, by the branch below, or from the final
            // pop when the popped address equals it.
            b_02001684:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001680u, 2, true));
                NoteBlock(ctx, 0x02001684u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02001684u);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02002F08u, false);
                ctx.R14 = 0x02001689u; PushActiveCall(0x02001688u);
                Funcs.FUN_02002F08(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02001688u)) return;
            b_02001688:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001680u, 3, true));
                // The FUN_02002F08 result arrives in R0 and is kept in R5, because R0 is reloaded
                // before the result is stored.
                ctx.R5 = ctx.R0;
                {
                    uint cmp_op2 = ctx.R4;
                    uint cmp_op1 = ctx.R5;
                    { uint _cr = cmp_op1 - cmp_op2; ctx.N = ((int)_cr) < 0; ctx.Z = _cr == 0u; ctx.C = cmp_op1 >= cmp_op2; ctx.V = (int)((cmp_op1 ^ cmp_op2) & (cmp_op1 ^ _cr)) < 0; }
                }
                // A result equal to R4 (−3 on the first pass) triggers a call to FUN_02004C7C
                // before the result is stored; any other value skips that call.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02001692u, true);
                }
                else
                {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02001680u, 2, true);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004C7Cu, true);
                    ctx.R14 = 0x02001693u; PushActiveCall(0x02001692u);
                    Funcs.FUN_02004C7C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02001692u)) return;
                }
            b_02001692:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001680u, 4, true));
                // Only the low 16 bits of the result are stored and re-read. A result such as
                // 0x10000 stores zero and the loop runs again, and the loop ends once a nonzero
                // halfword is stored.
                Memory.Write16(ctx.R6 + 2u, (ushort)(ctx.R5));
                ctx.R0 = (uint)Loads.Halfword(ctx.R6 + 2u);
                {
                    uint cmp_op1 = ctx.R0;
                    uint cmp_op2 = (uint)(0u);
                    { uint _cr = cmp_op1 - cmp_op2; ctx.N = ((int)_cr) < 0; ctx.Z = _cr == 0u; ctx.C = cmp_op1 >= cmp_op2; ctx.V = (int)((cmp_op1 ^ cmp_op2) & (cmp_op1 ^ _cr)) < 0; }
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02001684u, true);
                    goto b_02001684;
                }
            b_0200169A:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001680u, 3, true) + CPUTiming.FetchCycles(0x020016A0u, 7, true));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001714u);
                // From here on, R4 and R7 hold base addresses and R5 holds 0, the value written to
                // every cleared location.
                ctx.R4 = 0x04000004u;
                ctx.R5 = (uint)(0u);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001718u);
                ctx.R7 = 0x020F9E60u;
                // Clears the halfword at 0x04000004 and then the word at R4 − 4 = 0x04000000.
                Memory.Write16(ctx.R4, (ushort)(ctx.R5));
                ctx.R0 = ctx.R4 - 4u;
                Memory.Write32(ctx.R0, ctx.R5);
                // The word at 0x020F9E64 selects the path. 0xFFFFFFFF, built as R5 − 1 = 0 − 1
                // with only Z kept, goes to the FUN_01FF97D0 calls at b_020016D0. Any other value
                // goes to the FUN_02004D50 calls and becomes their R0.
                ctx.R0 = Loads.Word(ctx.R7 + 4u);
                ctx.R1 = ctx.R5 - 1u;
                { uint _sr = ctx.R0 - ctx.R1; ctx.Z = _sr == 0u; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020016D0u, true);
                    goto b_020016D0;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020016A0u, 7, true);
                ctx.R6 = (uint)(1u);
                // add r1,r4,#4
                {
                    // Arguments for the first FUN_02004D50 call: R0 is the word just read, R1 =
                    // 0x04000008, R2 = 0 and R3 = 0x60.
                    uint la1 = ctx.R4, lb1 = (uint)(4u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R1 = rv1;
                }
                {
                    uint op1 = ctx.R5, op2 = (uint)(0u);
                    uint r = op1 + op2;
                    ctx.C = r < op1; ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R2 = r;
                }
                {
                    uint __movs = (uint)(0x60u); ctx.N = ((int)__movs) < 0; ctx.Z = __movs == 0; ctx.R3 = __movs;
                }
                // Stores R6 = 1 at the stack top, the slot where the push saved R3, so on this
                // path the final pop restores R3 as 1.
                Memory.Write32(ctx.R13, ctx.R6);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004D50u, true);
                ctx.R14 = 0x020016BDu; PushActiveCall(0x020016BCu);
                Funcs.FUN_02004D50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020016BCu)) return;
            b_020016BC:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016A0u, 2, true) + CPUTiming.FetchCycles(0x020016C0u, 7, true));
                // Adds 104 to R4; starting from 0x04000004 this gives 0x0400006C, whose halfword
                // is cleared next.
                ctx.R4 = ctx.R4 + (uint)(104u);
                Memory.Write16(ctx.R4, (ushort)(ctx.R5));
                Memory.Write32(ctx.R13, ctx.R6);
                // The second call gets the same word from 0x020F9E64 as R0, with R1 = 0x04001000,
                // R2 = 0, R3 = 0x70 and 1 again at the stack top.
                ctx.R0 = Loads.Word(ctx.R7 + 4u);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0200171Cu);
                ctx.R1 = 0x04001000u;
                // add r2,r5,#0
                {
                    uint la1 = ctx.R5, lb1 = (uint)(0u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R2 = rv1;
                }
                {
                    uint __movs = (uint)(0x70u); ctx.N = ((int)__movs) < 0; ctx.Z = __movs == 0; ctx.R3 = __movs;
                }
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02004D50u, true);
                ctx.R14 = 0x020016CFu; PushActiveCall(0x020016CEu);
                Funcs.FUN_02004D50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020016CEu)) return;
            b_020016CE:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016C0u, 1, true));
                // Skips the FUN_01FF97D0 path and joins the common tail at b_020016E8.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020016E8u, true);
                goto b_020016E8;
            b_020016D0:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016C0u, 5, true));
                // Alternative path with the same two R1 values. FUN_01FF97D0 gets R0 = 0, R1 =
                // 0x04000008 and R2 = 0x60, with nothing stored on the stack, and its call cost is
                // a fixed 2 cycles instead of JumpCycles.
                ctx.R0 = ctx.R5;
                // add r1,r4,#4
                {
                    uint la1 = ctx.R4, lb1 = (uint)(4u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R1 = rv1;
                }
                {
                    uint __movs = (uint)(0x60u); ctx.N = ((int)__movs) < 0; ctx.Z = __movs == 0; ctx.R2 = __movs;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020016DBu; PushActiveCall(0x020016DAu);
                Funcs.FUN_01FF97D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020016DAu)) return;
            b_020016DA:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020016C0u, 3, true) + CPUTiming.FetchCycles(0x020016E0u, 4, true));
                // As on the other path, R4 advances by 104 and the halfword there is cleared. Here
                // the store comes after the second call's arguments are set up and before the call
                // itself.
                ctx.R4 = ctx.R4 + (uint)(104u);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0200171Cu);
                ctx.R1 = 0x04001000u;
                // add r0,r5,#0
                {
                    uint la1 = ctx.R5, lb1 = (uint)(0u);
                    uint rv1 = la1 + lb1;
                    ctx.C = rv1 < la1; ctx.V = (int)((la1 ^ rv1) & (lb1 ^ rv1)) < 0; ctx.R0 = rv1;
                }
                {
                    uint __movs = (uint)(0x70u); ctx.N = ((int)__movs) < 0; ctx.Z = __movs == 0; ctx.R2 = __movs;
                }
                Memory.Write16(ctx.R4, (ushort)(ctx.R5));
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020016E9u; PushActiveCall(0x020016E8u);
                Funcs.FUN_01FF97D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020016E8u)) return;
            b_020016E8:;
                Scheduler.Cycles += (long)(1u + CPUTiming.FetchCycles(0x020016E0u, 12, true) + CPUTiming.FetchCycles(0x02001700u, 1, true));
                // Common tail: R1 = 1 << 8 = 0x100 is written to the halfwords at offsets 0, 6, 16
                // and 22 from 0x04000020, and then at the same offsets from 0x04001020.
                ctx.R1 = (uint)(1u);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001720u);
                ctx.R0 = 0x04000020u;
                { uint _m5 = ctx.R1 << (int)(8u); ctx.N = ((int)_m5) < 0; ctx.Z = _m5 == 0u; ctx.C = (ctx.R1 & 0x1000000u) != 0u; ctx.R1 = ctx.R1 = _m5; }
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 16u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 22u, (ushort)(ctx.R1));
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02001724u);
                ctx.R0 = 0x04001020u;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 6u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 16u, (ushort)(ctx.R1));
                Memory.Write16(ctx.R0 + 22u, (ushort)(ctx.R1));
                // pop {r3-r7, pc} (LDM post-increment)
                uint pop_lr;
                {
                    uint base_addr = ctx.R13;
                    var _c0 = base_addr;
                    ctx.R3 = Memory.Read32(_c0);
                    ctx.R4 = Memory.Read32(_c0 + (uint)(4u));
                    ctx.R5 = Memory.Read32(_c0 + (uint)(8u));
                    ctx.R6 = Memory.Read32(_c0 + (uint)(12u));
                    ctx.R7 = Memory.Read32(_c0 + (uint)(16u));
                    pop_lr = Memory.Read32(_c0 + (uint)(20u));
                    Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(base_addr, 6, false));
                    ctx.R13 = base_addr + 24u;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(pop_lr, (pop_lr & 1u) != 0);
                    // A popped address other than the caller's return is dispatched. Labels inside
                    // this routine are jumped to directly, any other address in
                    // 0x02001656–0x02001727 throws JumpError, and addresses outside that range go
                    // through IndirectJump and then TailJump.
                    if ((pop_lr & 0xFFFFFFFEu) != return_pc)
                    {
                        switch (pop_lr & 0xFFFFFFFEu)
                        {
                            case 0x02001684u: goto b_02001684;
                            case 0x02001692u: goto b_02001692;
                            case 0x0200169Au: goto b_0200169A;
                            case 0x020016D0u: goto b_020016D0;
                            case 0x020016E8u: goto b_020016E8;
                            default: break;
                        }
                        if ((pop_lr & 0xFFFFFFFEu) >= 0x02001656u && (pop_lr & 0xFFFFFFFEu) <= 0x02001727u) throw JumpError("FUN_02001654", 0x02001700u, pop_lr);
                        uint link_for_tail = ctx.R14;
                        IndirectJump(ctx, pop_lr);
                        TailJump(ctx, link_for_tail, return_pc);
                    }
                }
                // Bit 5 of CPSR, the Thumb state bit, follows bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(pop_lr & 1u) << 5), 0xFF);
            }
        }
    }
}

/*
 * Fills a destination record at R0 from a source record at R1 by emulating a Thumb routine on the
 * RecompContext registers, with each memory access going through Memory and Loads. It pushes R3–R7
 * and LR, reserves 136 bytes of locals, and calls FUN_0203C8C0 to build a 16-byte buffer at sp+120
 * from the source's first halfword. It then repeatedly calls FUN_02075F14 with that buffer to fill
 * 10-byte-spaced scratch slots, and copies fields and products from them into the record. A
 * bounded loop over a copy of the source's first 20 bytes settles the signed byte at record+97.
 * Every instruction block adds its cost to Scheduler.Cycles, and every call can unwind and later
 * resume at its return address.
 */
using System;
using NTRModern.ARM9;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 (destination record, kept in R5) and R1 (source record, kept in R4); R13
        /// must point at a usable stack with at least 160 bytes below it. R14 must hold the
        /// caller's return address, because the epilogue compares the popped address against it to
        /// decide whether this is a plain return.
        /// </summary>
        public static void FUN_0204252C(RecompContext ctx)
        {
            // __fnThumb is the entry LR with its Thumb bit cleared; only the epilogue reads it, to
            // spot a normal return and to pass to TailJump.
            Recomp.NoteEntry(0x0204252Cu);
            uint __fnThumb = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each of the 27 call-return and branch-target addresses is
            // offered in turn and control jumps straight to the matching label, skipping the
            // prologue, since the stack frame and registers already exist in ctx from the
            // interrupted run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0204253Eu)) goto ResumeAt_0204253E;
                if (Recomp.TakePendingResume(0x02042554u)) goto ResumeAt_02042554;
                if (Recomp.TakePendingResume(0x0204256Eu)) goto ResumeAt_0204256E;
                if (Recomp.TakePendingResume(0x0204257Cu)) goto ResumeAt_0204257C;
                if (Recomp.TakePendingResume(0x02042588u)) goto ResumeAt_02042588;
                if (Recomp.TakePendingResume(0x02042598u)) goto ResumeAt_02042598;
                if (Recomp.TakePendingResume(0x020425B2u)) goto ResumeAt_020425B2;
                if (Recomp.TakePendingResume(0x020425BCu)) goto L_020425BC;
                if (Recomp.TakePendingResume(0x020425CCu)) goto ResumeAt_020425CC;
                if (Recomp.TakePendingResume(0x020425D8u)) goto ResumeAt_020425D8;
                if (Recomp.TakePendingResume(0x020425E8u)) goto ResumeAt_020425E8;
                if (Recomp.TakePendingResume(0x020425F4u)) goto ResumeAt_020425F4;
                if (Recomp.TakePendingResume(0x02042606u)) goto L_02042606;
                if (Recomp.TakePendingResume(0x0204260Cu)) goto L_0204260C;
                if (Recomp.TakePendingResume(0x02042620u)) goto L_02042620;
                if (Recomp.TakePendingResume(0x02042632u)) goto ResumeAt_02042632;
                if (Recomp.TakePendingResume(0x0204263Au)) goto ResumeAt_0204263A;
                if (Recomp.TakePendingResume(0x0204264Cu)) goto L_0204264C;
                if (Recomp.TakePendingResume(0x0204264Eu)) goto L_0204264E;
                if (Recomp.TakePendingResume(0x02042656u)) goto L_02042656;
                if (Recomp.TakePendingResume(0x02042662u)) goto ResumeAt_02042662;
                if (Recomp.TakePendingResume(0x02042672u)) goto ResumeAt_02042672;
                if (Recomp.TakePendingResume(0x02042678u)) goto ResumeAt_02042678;
                if (Recomp.TakePendingResume(0x02042684u)) goto ResumeAt_02042684;
                if (Recomp.TakePendingResume(0x02042688u)) goto ResumeAt_02042688;
                if (Recomp.TakePendingResume(0x0204268Cu)) goto ResumeAt_0204268C;
                if (Recomp.TakePendingResume(0x0204269Au)) goto L_0204269A;
            }
            // Fetch cost is split at 32-byte boundaries: the nine instructions from 0x0204252C to
            // 0x0204253C all lie in the line starting at 0x02042520.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042520u, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x0204252Cu);
            // Pending scheduler events run before the block's first store, so they see register
            // state from before the prologue.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204252Cu);
            {
                // Push {r3-r7, lr}: the six registers go to ascending addresses below SP, with LR
                // at sp-4; the epilogue pops them in the same order.
                uint sp_0204252Cu = ctx.R13;
                uint ea_0204252Cu = sp_0204252Cu - 24u;
                Memory.Write32(ea_0204252Cu + 0u, ctx.R3);
                Memory.Write32(ea_0204252Cu + 4u, ctx.R4);
                Memory.Write32(ea_0204252Cu + 8u, ctx.R5);
                Memory.Write32(ea_0204252Cu + 12u, ctx.R6);
                Memory.Write32(ea_0204252Cu + 16u, ctx.R7);
                Memory.Write32(ea_0204252Cu + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0204252Cu, 6, true);
                ctx.R13 = sp_0204252Cu - 24u;
            }
            // 136 bytes of locals: scratch slots at sp+0, +10, +20 … +90, a 20-byte copy of the
            // source at sp+100 and the shared 16-byte buffer at sp+120.
            ctx.R13 = ctx.R13 - 136u;
            ctx.R4 = ctx.R1;
            // The source's first halfword becomes the second argument of FUN_0203C8C0, and the
            // buffer at sp+120 becomes its first; R7 keeps that buffer's address for the following
            // calls.
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R7 = ctx.R13 + 120u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R7;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                // An add of 0 leaves the value unchanged, so only the flags matter: C and V always
                // come out false, while N and Z reflect the pointer.
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, thumb: true);
            // The return address has bit 0 set so that the callee's return resumes in Thumb state;
            // the push/pop pair records the call site for unwinding.
            ctx.R14 = 0x0204253Fu;
            Recomp.PushActiveCall(0x0204253Eu);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding and this frame is not the resume target, return at
            // once and leave the pending state for the caller; otherwise fall through to the
            // label, which is also a target of the resume dispatch.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204253Eu)) return;
            ResumeAt_0204253E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042520u, 1, thumb: true) + CPUTiming.FetchCycles(0x02042540u, 10, thumb: true);
            // Record byte 0 is the buffer's byte 2 minus 11, truncated to a byte: 15 stores 4,
            // while 3 gives 0xFFFFFFF8 in R0 and stores 248.
            ctx.R0 = Memory.Read8(ctx.R7 + 2u);
            ctx.R6 = ctx.R13 + 88u;
            ctx.R6 = ctx.R6 + 2u;
            ctx.R0 = ctx.R0 - 11u;
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.R1 = ctx.R7;
            // Record word 4 gets the source's first halfword, zero-extended; R1 still points at
            // sp+120 for the next call.
            Memory.Write32(ctx.R5 + 4u, ctx.R0);
            ctx.R0 = ctx.R6;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x02042555u;
            Recomp.PushActiveCall(0x02042554u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042554u)) return;
            ResumeAt_02042554:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042540u, 6, thumb: true) + CPUTiming.FetchCycles(0x02042560u, 7, thumb: true);
            // The halfword at the start of the slot filled at sp+90 goes to record word 8.
            ctx.R0 = Loads.Halfword(ctx.R6);
            // R6 = 1 is both the byte written to record+32 and the default value for the flag
            // later stored at record+102.
            ctx.R6 = 1u;
            ctx.R1 = ctx.R7;
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            // The source halfword at +18 is stored twice, to record words 16 and 20.
            ctx.R0 = Loads.Halfword(ctx.R4 + 18u);
            Memory.Write32(ctx.R5 + 20u, ctx.R0);
            Memory.Write32(ctx.R5 + 16u, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                // add (imm8) r0, r0, #32
                uint rn = ctx.R0, op2 = 32u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                // C is set only if the record pointer plus 32 wraps past 0xFFFFFFFF.
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            // R1 still holds sp+120, so this call fills the slot at sp+80 from the shared buffer.
            ctx.R0 = ctx.R13 + 80u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x0204256Fu;
            Recomp.PushActiveCall(0x0204256Eu);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204256Eu)) return;
            ResumeAt_0204256E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042560u, 7, thumb: true);
            ctx.R0 = ctx.R13 + 80u;
            // The product can't overflow: the largest halfword, 65535, times 200 is 13,107,000,
            // well within 32 bits; a halfword of 3 sends 600 as R0.
            ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
            ctx.R0 = 200u;
            {
                // mul r0, r1, r0
                uint rd = unchecked(ctx.R1 * ctx.R0);
                ctx.R0 = rd;
            }
            // R1 = 100 goes as the second argument of the ARM-state routine FUN_020185E8, whose R0
            // result is stored at record+24.
            ctx.R1 = 100u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, thumb: false);
            ctx.R14 = 0x0204257Du;
            Recomp.PushActiveCall(0x0204257Cu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204257Cu)) return;
            ResumeAt_0204257C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042560u, 2, thumb: true) + CPUTiming.FetchCycles(0x02042580u, 4, thumb: true);
            // Record word 24 takes the R0 returned for the ×200 value.
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            ctx.R0 = ctx.R13 + 68u;
            // The next slot starts at sp+70, and its halfword at offset 4 (sp+74) is the one read
            // after the call.
            ctx.R0 = ctx.R0 + 2u;
            ctx.R1 = ctx.R7;
            {
                // add (imm8) r1, r1, #0
                uint rn = ctx.R1, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x02042589u;
            Recomp.PushActiveCall(0x02042588u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042588u)) return;
            ResumeAt_02042588:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042580u, 8, thumb: true);
            ctx.R0 = ctx.R13 + 68u;
            {
                // add (imm3) r0, r0, #2
                uint rn = ctx.R0, op2 = 2u, res = rn + op2;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            // As before, but scaled by 70 instead of 200; the largest halfword gives 4,587,450, so
            // no wrap.
            ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
            ctx.R0 = 70u;
            {
                // mul r0, r1, r0
                uint rd = unchecked(ctx.R1 * ctx.R0);
                ctx.R0 = rd;
            }
            ctx.R1 = 100u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, thumb: false);
            ctx.R14 = 0x02042599u;
            Recomp.PushActiveCall(0x02042598u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042598u)) return;
            ResumeAt_02042598:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042580u, 4, thumb: true) + CPUTiming.FetchCycles(0x020425A0u, 9, thumb: true);
            // Record word 28 receives that result, and the source halfword at +10 is copied into
            // record words 60 and 68.
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
            ctx.R1 = ctx.R7;
            {
                // add (imm8) r1, r1, #0
                uint rn = ctx.R1, op2 = 0u, res = rn + op2;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R1 = res;
            }
            Memory.Write32(ctx.R5 + 68u, ctx.R0);
            Memory.Write32(ctx.R5 + 60u, ctx.R0);
            // The zero is written to record words 72, 80, 84 and 92.
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            Memory.Write32(ctx.R5 + 80u, ctx.R0);
            Memory.Write32(ctx.R5 + 72u, ctx.R0);
            Memory.Write32(ctx.R5 + 92u, ctx.R0);
            Memory.Write32(ctx.R5 + 84u, ctx.R0);
            // R1 is still sp+120 here.
            ctx.R0 = ctx.R13 + 60u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x020425B3u;
            Recomp.PushActiveCall(0x020425B2u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020425B2u)) return;
            ResumeAt_020425B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020425A0u, 4, thumb: true);
            ctx.R0 = ctx.R13 + 60u;
            // Byte 5 of the sp+60 slot selects the flag: if it is zero R6 drops to 0, otherwise R6
            // keeps the 1 set earlier, and the branch-taken path is charged a jump instead of a
            // fetch.
            ctx.R0 = Memory.Read8(ctx.R0 + 5u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x020425BCu, thumb: true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020425A0u, 1, thumb: true);
                ctx.R6 = 0u;
            }
            L_020425BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020425A0u, 2, thumb: true) + CPUTiming.FetchCycles(0x020425C0u, 6, thumb: true);
            // Record byte 102 receives that 0/1 flag; the label is also an entry point for the
            // resume dispatch and for internal jumps in the epilogue.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 102u;
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            // R6 keeps sp+40 across the next call, because byte 4 of that slot is read after both
            // fills.
            ctx.R6 = ctx.R13 + 40u;
            ctx.R0 = ctx.R6;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x020425CDu;
            Recomp.PushActiveCall(0x020425CCu);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020425CCu)) return;
            ResumeAt_020425CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020425C0u, 6, thumb: true);
            // R7 = sp+50 for the second fill; byte 5 of this slot becomes the third argument of
            // FUN_020424AC.
            ctx.R7 = ctx.R13 + 48u;
            ctx.R7 = ctx.R7 + 2u;
            ctx.R0 = ctx.R7;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x020425D9u;
            Recomp.PushActiveCall(0x020425D8u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020425D8u)) return;
            ResumeAt_020425D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020425C0u, 4, thumb: true) + CPUTiming.FetchCycles(0x020425E0u, 4, thumb: true);
            // FUN_020424AC gets record+96 and record+97 as pointers, then byte 5 of the sp+50 slot
            // and byte 4 of the sp+40 slot as R2 and R3.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R2 = Memory.Read8(ctx.R7 + 5u);
            ctx.R3 = Memory.Read8(ctx.R6 + 4u);
            ctx.R0 = ctx.R0 + 96u;
            {
                // add (imm8) r1, r1, #97
                uint rn = ctx.R1, op2 = 97u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020424ACu, thumb: true);
            ctx.R14 = 0x020425E9u;
            Recomp.PushActiveCall(0x020425E8u);
            Funcs.FUN_020424AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020425E8u)) return;
            ResumeAt_020425E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020425E0u, 6, thumb: true);
            // Another fill, into sp+30, whose byte 5 is then compared against the source halfword
            // at +10.
            ctx.R6 = ctx.R13 + 28u;
            ctx.R6 = ctx.R6 + 2u;
            ctx.R0 = ctx.R6;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x020425F5u;
            Recomp.PushActiveCall(0x020425F4u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020425F4u)) return;
            ResumeAt_020425F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020425E0u, 4, thumb: true);
            ctx.R1 = Memory.Read8(ctx.R6 + 5u);
            ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
            // Signed compare of a byte (0–255) with a halfword (0–65535); their difference can't
            // overflow, so V stays false and the branch is taken exactly when the byte is greater
            // than the halfword.
            ctx.N = ((int)(ctx.R1 - ctx.R0) < 0);
            ctx.Z = (ctx.R1 == ctx.R0);
            ctx.V = (((int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0));
                        if (!ctx.Z && ctx.N == ctx.V) Scheduler.Cycles += CPUTiming.JumpCycles(0x02042606u, thumb: true);
            else
            {
                // When the byte is not greater, record+97 is overwritten with the source's signed
                // byte at +2, truncated back to a byte.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020425E0u, 2, thumb: true) + CPUTiming.FetchCycles(0x02042600u, 3, thumb: true);
                ctx.R0 = 2u;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 97u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
            }
            L_02042606:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042600u, 3, thumb: true);
            // Copy setup: R3 reads from the source, R2 writes to sp+100, and R1 counts 10
            // halfwords.
            ctx.R3 = ctx.R4;
            ctx.R2 = ctx.R13 + 100u;
            ctx.R1 = 10u;
            L_0204260C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042600u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x0204260Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204260Cu);
            // One halfword per pass; R1 starts at 10, so exactly 20 bytes reach sp+100..sp+119,
            // and events are checked on each pass.
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2u;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2u;
            ctx.R1 = ctx.R1 - 1u;
            ctx.Z = ctx.R1 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0204260Cu, thumb: true); goto L_0204260C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042600u, 4, thumb: true);
            ctx.R0 = 2u;
            // R6 starts at the source's signed byte at +2, and R7 points at the local copy, which
            // the loop changes so that the source record itself is left untouched.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R7 = ctx.R13 + 100u;
            // Enters the loop at its test, so the body runs zero times if R6 is already at or
            // above the signed byte at record+97.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204264Eu, thumb: true);
            goto L_0204264E;
            L_02042620:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042620u, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x02042620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02042620u);
            ctx.R0 = 2u;
            // The copy's byte 2 is sign-extended, incremented and stored back, so each pass works
            // with one more than the last; FUN_020772E4 then gets the copy with R1 = 1 and R2 = 0.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write8(ctx.R7 + 2u, (byte)ctx.R0);
            ctx.R0 = ctx.R7;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020772E4u, thumb: true);
            ctx.R14 = 0x02042633u;
            Recomp.PushActiveCall(0x02042632u);
            Funcs.FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042632u)) return;
            ResumeAt_02042632:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042620u, 4, thumb: true);
            // The slot at sp+20 is filled again each pass from sp+120.
            ctx.R0 = ctx.R13 + 20u;
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x0204263Bu;
            Recomp.PushActiveCall(0x0204263Au);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204263Au)) return;
            ResumeAt_0204263A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042620u, 3, thumb: true) + CPUTiming.FetchCycles(0x02042640u, 2, thumb: true);
            ctx.R0 = ctx.R13 + 20u;
            // The copy's halfword at +10 is compared with byte 5 of the sp+20 slot; neither can
            // make the subtraction overflow.
            ctx.R1 = Loads.Halfword(ctx.R7 + 10u);
            ctx.R0 = Memory.Read8(ctx.R0 + 5u);
            ctx.N = ((int)(ctx.R1 - ctx.R0) < 0);
            ctx.Z = (ctx.R1 == ctx.R0);
            ctx.V = (((int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ (ctx.R1 - ctx.R0))) < 0));
                        // A halfword not above that byte keeps looping via the increment of R6; a
                        // larger one ends the loop early.
                        if (ctx.Z || ctx.N != ctx.V) Scheduler.Cycles += CPUTiming.JumpCycles(0x0204264Cu, thumb: true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042640u, 4, thumb: true);
                // Early exit: record+97 takes R6, the value from before this pass's increment.
                // With source byte 5 and record+97 at 8, if the test fails on the second pass
                // (copy byte raised to 7), R6 is 6 and 6 is stored.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 97u;
                Memory.Write8(ctx.R0, (byte)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02042656u, thumb: true);
                goto L_02042656;
            }
            L_0204264C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042640u, 1, thumb: true);
            // R6 tracks the copy's byte 2 minus one.
            ctx.R6 = ctx.R6 + 1u;
            L_0204264E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042640u, 4, thumb: true);
            // Loop test: both operands are sign-extended bytes and R6 stops growing once it
            // reaches the record value, so the subtraction can't overflow and the branch means R6
            // < record+97.
            ctx.R0 = 97u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.N = ((int)(ctx.R6 - ctx.R0) < 0);
            ctx.V = (((int)((ctx.R6 ^ ctx.R0) & (ctx.R6 ^ (ctx.R6 - ctx.R0))) < 0));
                        if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02042620u, thumb: true); goto L_02042620; }
            // Reached either by the loop running out or by the early exit, and also a target of
            // the resume dispatch.
            L_02042656:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042640u, 5, thumb: true) + CPUTiming.FetchCycles(0x02042660u, 1, thumb: true);
            ctx.R6 = ctx.R13 + 8u;
            ctx.R6 = ctx.R6 + 2u;
            ctx.R0 = ctx.R6;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x02042663u;
            Recomp.PushActiveCall(0x02042662u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042662u)) return;
            ResumeAt_02042662:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042660u, 8, thumb: true);
            // R6 = byte 5 of the sp+10 slot minus the source halfword at +10, unsigned; 5 minus 9
            // gives 0xFFFFFFFC, which the later signed compare treats as −4.
            ctx.R1 = Memory.Read8(ctx.R6 + 5u);
            ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
            // R7 = sp, so the last slot is the one at the very bottom of the frame.
            ctx.R7 = ctx.R13;
            ctx.R6 = ctx.R1 - ctx.R0;
            ctx.R0 = ctx.R7;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = ctx.R13 + 120u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075F14u, thumb: true);
            ctx.R14 = 0x02042673u;
            Recomp.PushActiveCall(0x02042672u);
            Funcs.FUN_02075F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042672u)) return;
            ResumeAt_02042672:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042660u, 3, thumb: true);
            // Byte 4 of the sp+0 slot is the single argument of FUN_02017D60.
            ctx.R0 = Memory.Read8(ctx.R7 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017D60u, thumb: false);
            ctx.R14 = 0x02042679u;
            Recomp.PushActiveCall(0x02042678u);
            Funcs.FUN_02017D60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042678u)) return;
            ResumeAt_02042678:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042660u, 4, thumb: true) + CPUTiming.FetchCycles(0x02042680u, 2, thumb: true);
            // The result pair is moved up, R0 to R2 and R1 to R3, to make room for the two
            // constant words placed in R0 and R1.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R1;
            {
                // add (imm8) r0, r0, #0
                uint rn = ctx.R0, op2 = 0u, res = rn + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R0 = res;
            }
            ctx.R3 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020426BCu);
            // The two constants are loaded from the literal words at 0x020426BC and 0x020426C0,
            // each charged a word-read cost.
            ctx.R0 = 2576980378u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020426C0u);
            ctx.R1 = 1068079513u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, thumb: false);
            ctx.R14 = 0x02042685u;
            Recomp.PushActiveCall(0x02042684u);
            Funcs.FUN_020178B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042684u)) return;
            ResumeAt_02042684:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042680u, 2, thumb: true);
            // FUN_02017C1C and FUN_020189D8 are called back to back with no register setup, so
            // each takes the previous call's R0/R1 result.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017C1Cu, thumb: false);
            ctx.R14 = 0x02042689u;
            Recomp.PushActiveCall(0x02042688u);
            Funcs.FUN_02017C1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042688u)) return;
            ResumeAt_02042688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042680u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, thumb: false);
            ctx.R14 = 0x0204268Du;
            Recomp.PushActiveCall(0x0204268Cu);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204268Cu)) return;
            ResumeAt_0204268C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02042680u, 2, thumb: true);
            // Signed compare of R6 with the final result: if R6 is greater, record+97 keeps its
            // value; otherwise it is reset to the source's signed byte at +2. Because the test
            // uses N==V, a wrapped difference still compares correctly.
            ctx.N = ((int)(ctx.R6 - ctx.R0) < 0);
            ctx.Z = (ctx.R6 == ctx.R0);
            ctx.V = (((int)((ctx.R6 ^ ctx.R0) & (ctx.R6 ^ (ctx.R6 - ctx.R0))) < 0));
                        if (!ctx.Z && ctx.N == ctx.V) Scheduler.Cycles += CPUTiming.JumpCycles(0x0204269Au, thumb: true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042680u, 5, thumb: true);
                ctx.R0 = 2u;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 97u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
            }
            L_0204269A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02042680u, 3, thumb: true) + CPUTiming.FetchCycles(0x020426A0u, 14, thumb: true);
            // Record bytes 98, 100, 103 and 104 are cleared; R5 is moved to record+104 for the
            // last store and is restored by the pop anyway.
            ctx.R1 = 0u;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 98u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 103u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 100u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            {
                // add (imm8) r5, r5, #104
                uint rn = ctx.R5, op2 = 104u, res = rn + op2;
                ctx.C = res < rn;
                ctx.V = ((int)((rn ^ res) & (~(rn ^ op2))) < 0);
                ctx.R5 = res;
            }
            Memory.Write8(ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020426C4u);
            // The word 108 is stored to a fixed absolute address, not one relative to the record
            // or the stack.
            ctx.R0 = 35276904u;
            ctx.R1 = 108u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            Memory.Write32(ctx.R0, ctx.R1);
            // Frees the 136 bytes of locals so that SP points at the six saved words again.
            ctx.R13 = ctx.R13 + 136u;
            uint __slot_020426B4;
            {
                uint sp_020426B4 = ctx.R13;
                uint ea_020426B4 = sp_020426B4;
                // Pop {r3-r7, pc}: the callee-saved registers come back, and the saved LR goes to
                // a local slot instead of R14, so it can be checked before control moves.
                ctx.R3 = Memory.Read32(ea_020426B4 + 0u);
                ctx.R4 = Memory.Read32(ea_020426B4 + 4u);
                ctx.R5 = Memory.Read32(ea_020426B4 + 8u);
                ctx.R6 = Memory.Read32(ea_020426B4 + 12u);
                ctx.R7 = Memory.Read32(ea_020426B4 + 16u);
                __slot_020426B4 = Memory.Read32(ea_020426B4 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_020426B4, 6, false);
                ctx.R13 = sp_020426B4 + 24u;
            }
            // The jump cost uses bit 0 of the popped address to pick Thumb or ARM timing.
            Scheduler.Cycles += CPUTiming.JumpCycles(__slot_020426B4, (__slot_020426B4 & 1u) != 0u);
            var __tgt_020426B4 = __slot_020426B4 & 0xFFFFFFFEu;
            // A popped address equal to the entry LR, ignoring bit 0, is the normal return.
            if (__tgt_020426B4 == __fnThumb) goto L_ReturnToCaller;
            var __n_020426B4 = __slot_020426B4 & 0xFFFFFFFEu;
            // Any other address that matches one of this function's eight branch labels continues
            // inside it, found by a small range split and switch.
            if (__n_020426B4 <= 0x02042620u)
            {
                if (__n_020426B4 <= 0x02042606u)
                {
                    switch (__n_020426B4)
                    {
                        case 0x020425BCu: goto L_020425BC;
                        case 0x02042606u: goto L_02042606;
                    }
                }
                else
                {
                    switch (__n_020426B4)
                    {
                        case 0x0204260Cu: goto L_0204260C;
                        case 0x02042620u: goto L_02042620;
                    }
                }
            }
            else if (__n_020426B4 <= 0x0204264Eu)
            {
                switch (__n_020426B4)
                {
                    case 0x0204264Cu: goto L_0204264C;
                    case 0x0204264Eu: goto L_0204264E;
                }
            }
            else if (__n_020426B4 == 0x02042656u) goto L_02042656;
            else if (__n_020426B4 == 0x0204269Au) goto L_0204269A;
            // An address inside the body that is not a known label raises JumpError. The unsigned
            // subtraction also rejects addresses below the start: 0x02042500 wraps to 0xFFFFFFD2,
            // which fails the < 0x19A test.
            if ((__slot_020426B4 & 0xFFFFFFFEu) - 0x0204252Eu < 0x19Au) throw Recomp.JumpError("FUN_0204252C", 0x020426BAu, __slot_020426B4);
            // Any other address is dispatched through IndirectJump, and TailJump then continues
            // the return toward the original caller using the LR saved just before.
            var __savedLr_020426B4 = ctx.R14;
            Recomp.IndirectJump(ctx, __slot_020426B4);
            Recomp.TailJump(ctx, __savedLr_020426B4, __fnThumb);
            // On a normal return only CPSR bit 5 (the T bit) changes, copied from bit 0 of the
            // popped address, so the caller resumes in the matching instruction set.
            L_ReturnToCaller:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__slot_020426B4 & 1u) << 5), 0xFF);
        }

    }
}

/*
 * Emulates four Thumb routines on a RecompContext. Each one charges fetch and jump cycles to
 * Scheduler.Cycles and runs HandleEvents once the count reaches Scheduler.NextEvent. Each keeps
 * its push/pop frame in emulated memory at R13 and calls other routines through Funcs, with R14
 * set to the odd, Thumb-marked return address. FUN_020D5944 reads a pointer from a fixed address,
 * tests bit 1 of the halfword at offset 0xac behind it, and hands off to FUN_020D59B0 or
 * FUN_020D5968. Methods that make calls can be re-entered mid-body through their pending-resume
 * labels, and on exit each compares the saved return address with the caller's R14 to decide where
 * control goes.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the R0 base pointer in R5 and calls FUN_020D12C0. If the signed word at +0x60 is
        /// below the one at +0x64, it returns 1. Otherwise, a nonzero word at +0x78 writes 1 to
        /// 0x0227ad78+0x10 and returns 0. A zero word at +0x78 calls FUN_020D1320 with R0 = base
        /// and R1 = word at +0x70, sets +0x78 to 1 and returns 1.
        /// </summary>
        public static void FUN_020D5900(RecompContext ctx)
        {
            NoteEntry(0x020d5900);
            // The caller's return address with the Thumb bit cleared; in the epilogue, a saved
            // return equal to this counts as an ordinary return to the caller.
            uint _tail = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, the first address TakePendingResume accepts picks the
            // label where execution continues. This skips the prologue and frame push, so the
            // frame at R13 must already hold the pushed registers.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020d590a)) goto resume_020d590a;
                if (TakePendingResume(0x020d5916)) goto resume_020d5916;
                if (TakePendingResume(0x020d5918)) goto resume_020d5918;
                if (TakePendingResume(0x020d592c)) goto resume_020d592c;
                if (TakePendingResume(0x020d5934)) goto resume_020d5934;
                if (TakePendingResume(0x020d5938)) goto resume_020d5938;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5900, 5, true);
            NoteBlock(ctx, 0x020d5900);
            // Pending scheduler events run here, before the block's instructions, once the charged
            // cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020d5900);
            }
            uint _sp_d = ctx.R13;
            // push {r3,r4,r5,lr}: four words go below R13 in ascending register order, lowest
            // address first. R13 is lowered only after the writes, and the epilogue reads them
            // back in the same order.
            uint _sp = _sp_d - 4 * 4;

            Memory.Write32(_sp + 0 * 4, ctx.R3);
            Memory.Write32(_sp + 1 * 4, ctx.R4);
            Memory.Write32(_sp + 2 * 4, ctx.R5);
            Memory.Write32(_sp + 3 * 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, true);

            ctx.R13 = _sp_d - 4 * 4;
            // add r5,r0,#0x0
            uint _alu_a = ctx.R0;
            uint _alu_b = 0;
            uint _alu_r = _alu_a + _alu_b;
            ctx.C = _alu_r < _alu_a;
            ctx.V = (int)((_alu_a ^ _alu_r) & (_alu_b ^ _alu_r)) < 0;
            ctx.R5 = _alu_r;

            // mov r4,#1
            uint _alu_r0 = 1;
            ctx.N = (int)_alu_r0 < 0; ctx.Z = _alu_r0 == 0; ctx.R4 = _alu_r0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d12c0, true);
            // Bit 0 is set so that a return through R14 stays in Thumb state; PushActiveCall and
            // the resume label use the even address.
            ctx.R14 = 0x020d590b;
            PushActiveCall(0x020d590a);
            Funcs.FUN_020D12C0(ctx);
            PopActiveCall();
            // When an unwind is in progress and TryResumeAt does not accept this address, the
            // method returns at once, skipping its epilogue.
            if (IsUnwinding && !TryResumeAt(0x020d590a)) return;
        resume_020d590a:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5900, 4, true);
            // ldr r1,[r5, #0x60]
            ctx.R1 = Loads.Word(ctx.R5 + 0x60);
            // ldr r0,[r5, #0x64]
            ctx.R0 = Loads.Word(ctx.R5 + 0x64);
            // cmp r1,r0
            uint _lv = ctx.R1;
            uint _rv = ctx.R0;
            uint _result2 = (uint)(_lv - _rv);
            ctx.N = ((int)_result2) < 0;
            ctx.V = ((int)(((_lv ^ _rv) & (_lv ^ _result2)) & 0x80000000)) < 0;
            // Signed less-than: N differs from V. Example: 3 at +0x60 and 5 at +0x64 give -2 with
            // N=1 and V=0, so R0 becomes 0 and the method returns R4 = 1 without reading +0x78.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5916, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5900, 2, true);
                // mov r0,r4
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5918, true);
                goto resume_020d5918;
            }
        resume_020d5916:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5900, 1, true);
            // mov r0,#0
            ctx.R0 = 0;
        resume_020d5918:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5900, 2, true);
            // cmp r0,#0
            uint _result6 = ctx.R0;
            ctx.Z = _result6 == 0;
            // R0 is zero here only when +0x60 was less than +0x64; otherwise it holds R4, which is
            // 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5938, true);
                goto resume_020d5938;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5900, 2, true) + CPUTiming.FetchCycles(0x020d5920, 1, true);
            // ldr r0,[r5, #0x78]
            ctx.R0 = Loads.Word(ctx.R5 + 0x78);
            // cmp r0,#0
            uint _result7 = ctx.R0;
            ctx.Z = _result7 == 0;
            // A zero word at +0x78 leads to FUN_020D1320 and then to +0x78 = 1. A nonzero word
            // writes 1 at 0x0227ad78+0x10 and clears R4, so the method returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d592c, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5920, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d593c);
                // The literal at 0x020d593c is charged as a word read but placed straight into R0.
                ctx.R0 = 0x0227ad78;
                // mov r1,#1
                ctx.R1 = 1;
                // str r1,[r0, #0x10]
                Memory.Write32(ctx.R0 + 0x10, ctx.R1);
                // mov r4,#0
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5938, true);
                goto resume_020d5938;
            }
        resume_020d592c:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5920, 4, true);
            // ldr r1,[r5, #0x70]
            ctx.R1 = Loads.Word(ctx.R5 + 0x70);
            // add r0,r5,#0x0
            uint _alu_a10 = ctx.R5;
            uint _alu_b10 = 0;
            uint _alu_r10 = _alu_a10 + _alu_b10;
            ctx.N = (int)_alu_r10 < 0; ctx.Z = _alu_r10 == 0;
            ctx.C = _alu_r10 < _alu_a10;
            ctx.V = (int)((_alu_a10 ^ _alu_r10) & (_alu_b10 ^ _alu_r10)) < 0;
            ctx.R0 = _alu_r10;
            // FUN_020D1320 receives R0 = base and R1 = the word at +0x70.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d1320, true);
            ctx.R14 = 0x020d5935;
            PushActiveCall(0x020d5934);
            Funcs.FUN_020D1320(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020d5934)) return;
        resume_020d5934:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5920, 2, true);
            // mov r0,#1
            ctx.R0 = 1;
            // str r0,[r5, #0x78]
            Memory.Write32(ctx.R5 + 0x78, ctx.R0);
        resume_020d5938:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5920, 2, true);
            // add r0,r4,#0x0
            uint _alu_a12 = ctx.R4;
            uint _alu_b12 = 0;
            uint _alu_r12 = _alu_a12 + _alu_b12;
            ctx.N = (int)_alu_r12 < 0; ctx.Z = _alu_r12 == 0;
            ctx.C = _alu_r12 < _alu_a12;
            ctx.V = (int)((_alu_a12 ^ _alu_r12) & (_alu_b12 ^ _alu_r12)) < 0;
            ctx.R0 = _alu_r12;
            uint _sp_du = ctx.R13;
            uint _spu = _sp_du;

            // pop {r3,r4,r5,pc}: registers are restored after R0 is set, and the saved return
            // address goes to a local instead of R14.
            ctx.R3 = Memory.Read32(_spu + 0 * 4);
            ctx.R4 = Memory.Read32(_spu + 1 * 4);
            ctx.R5 = Memory.Read32(_spu + 2 * 4);
            uint _saved_ret = Memory.Read32(_spu + 3 * 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spu, 4, false);

            ctx.R13 = _sp_du + 4 * 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_saved_ret, (_saved_ret & 1) != 0);
            // A saved return that differs from the caller's R14 is dispatched. Addresses of labels
            // in this method continue there, other addresses inside the method throw JumpError,
            // and anything else goes through IndirectJump, after which TailJump gets the current
            // R14 and _tail.
            if ((_saved_ret & ~1u) != _tail)
            {
                switch (_saved_ret & ~1u)
                {
                    case 0x020d5916:
                        goto resume_020d5916;
                    case 0x020d5918:
                        goto resume_020d5918;
                    case 0x020d592c:
                        goto resume_020d592c;
                    case 0x020d5938:
                        goto resume_020d5938;
                }
                // This range spans the body past its entry address; any address in it that matches
                // none of the labels above throws.
                if (((_saved_ret & ~1u) >= 0x020d5902) && ((_saved_ret & ~1u) <= 0x020d593f))
                    throw JumpError("FUN_020D5900", 0x020d593a, _saved_ret);
                uint _tail_ret = ctx.R14;
                IndirectJump(ctx, _saved_ret);
                TailJump(ctx, _tail_ret, _tail);
            }
            // Bit 5 (0x20) of CPSR is the Thumb bit. It is set from bit 0 of the return address;
            // for example, the return address = 0x020d590b sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_saved_ret & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Returns in R0 the word at offset 0x30 from the pointer passed in R0, with no stack frame
        /// and no other register changed.
        /// </summary>
        public static void FUN_020D5940(RecompContext ctx)
        {
            NoteEntry(0x020d5940);
            uint _tail = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5940, 2, true);
            NoteBlock(ctx, 0x020d5940);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020d5940);
            }
            // ldr r0,[r0, #0x30]
            ctx.R0 = Loads.Word(ctx.R0 + 0x30);
            // mov pc,lr
            uint _jump_lr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_lr, (_jump_lr & 1) != 0);
            // The return goes straight through R14. The only in-body addresses, 0x020d5942 and
            // 0x020d5943, have no label and throw.
            if ((_jump_lr & ~1u) != _tail)
            {
                if (((_jump_lr & ~1u) >= 0x020d5942) && ((_jump_lr & ~1u) <= 0x020d5943))
                    throw JumpError("FUN_020D5940", 0x020d5942, _jump_lr);
                uint _tail_ret = ctx.R14;
                IndirectJump(ctx, _jump_lr);
                TailJump(ctx, _tail_ret, _tail);
            }
            // _jump_lr still equals R14 here, so bit 0 of R14 supplies the Thumb bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3 and R14, moves the argument to R1 and loads R0 from the word at 0x0227ae64. It
        /// then tests bit 1 of the halfword at R0+0xac: set calls FUN_020D59B0, clear calls
        /// FUN_020D5968. Each callee gets R0 = loaded word, R1 = argument and R2 = the bit, and its
        /// R0 is returned unchanged.
        /// </summary>
        public static void FUN_020D5944(RecompContext ctx)
        {
            NoteEntry(0x020d5944);
            uint _tail = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020d595c)) goto resume_020d595c;
                if (TakePendingResume(0x020d595e)) goto resume_020d595e;
                if (TakePendingResume(0x020d5962)) goto resume_020d5962;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5940, 10, true);
            NoteBlock(ctx, 0x020d5944);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020d5944);
            }
            uint _sp_d = ctx.R13;
            uint _sp = _sp_d - 2 * 4;

            Memory.Write32(_sp + 0 * 4, ctx.R3);
            Memory.Write32(_sp + 1 * 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, true);

            ctx.R13 = _sp_d - 2 * 4;
            // mov r1,r0
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d5964);
            ctx.R0 = 0x0227ae64;
            // ldr r0,[r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // mov r2,r0
            ctx.R2 = ctx.R0;
            // add r2,r2,#0xac
            uint _alu_a7 = ctx.R2;
            uint _alu_b7 = 0xac;
            uint _alu_r7 = _alu_a7 + _alu_b7;
            ctx.V = (int)((_alu_a7 ^ _alu_r7) & (_alu_b7 ^ _alu_r7)) < 0;
            ctx.R2 = _alu_r7;
            // ldrh r2,[r2, #0x0]
            ctx.R2 = Loads.Halfword(ctx.R2);
            // lsl r2,r2,#0x1e
            ctx.R2 = ctx.R2 << 0x1e;
            // lsr r2,r2,#0x1f
            uint _rs_value = ctx.R2 >> 0x1f;
            // The two shifts isolate bit 1, and C takes bit 30 of the shifted value, the last bit
            // shifted out. Example: halfword 0x0006 shifted left by 30 gives 0x80000000, then
            // right by 31 gives 1; 0x0005 gives 0x40000000 and then 0.
            ctx.N = ((int)_rs_value) < 0; ctx.Z = _rs_value == 0; ctx.C = (ctx.R2 & 0x40000000u) != 0; ctx.R2 = _rs_value;
            // Z set means bit 1 is clear, so FUN_020D5968 is called with R2 = 0; otherwise
            // FUN_020D59B0 is called with R2 = 1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d595e, true);
                goto resume_020d595e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5940, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d59b0, true);
            ctx.R14 = 0x020d595d;
            PushActiveCall(0x020d595c);
            Funcs.FUN_020D59B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020d595c)) return;
        resume_020d595c:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5940, 1, true);
            // Each call path has its own pop {r3,pc} epilogue. Both restore R3, release the
            // two-word frame and use the same return dispatch.
            uint _sp_d4 = ctx.R13;
            uint _sp4 = _sp_d4;

            ctx.R3 = Memory.Read32(_sp4 + 0 * 4);
            uint _saved_ret = Memory.Read32(_sp4 + 1 * 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp4, 2, false);

            ctx.R13 = _sp_d4 + 2 * 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_saved_ret, (_saved_ret & 1) != 0);
            if ((_saved_ret & ~1u) != _tail)
            {
                // A saved return of 0x020d595e re-enters the FUN_020D5968 call path; other
                // addresses inside the body throw.
                if ((_saved_ret & ~1u) == 0x020d595e)
                    goto resume_020d595e;
                if (((_saved_ret & ~1u) >= 0x020d5946) && ((_saved_ret & ~1u) <= 0x020d5967))
                    throw JumpError("FUN_020D5944", 0x020d595c, _saved_ret);
                uint _tail_ret = ctx.R14;
                IndirectJump(ctx, _saved_ret);
                TailJump(ctx, _tail_ret, _tail);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_saved_ret & 1) << 5), 0xFF);
            // Returning here keeps the first epilogue from running on into the second call path.
            return;
        resume_020d595e:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5940, 1, true) + CPUTiming.FetchCycles(0x020d5960, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d5968, true);
            ctx.R14 = 0x020d5963;
            PushActiveCall(0x020d5962);
            Funcs.FUN_020D5968(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020d5962)) return;
        resume_020d5962:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d5960, 1, true);
            uint _sp_d9 = ctx.R13;
            uint _spd9 = _sp_d9;

            ctx.R3 = Memory.Read32(_spd9 + 0 * 4);
            uint _saved_ret10 = Memory.Read32(_spd9 + 1 * 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spd9, 2, false);

            ctx.R13 = _sp_d9 + 2 * 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_saved_ret10, (_saved_ret10 & 1) != 0);
            if ((_saved_ret10 & ~1u) != _tail)
            {
                if ((_saved_ret10 & ~1u) == 0x020d595e)
                    goto resume_020d595e;
                if (((_saved_ret10 & ~1u) >= 0x020d5946) && ((_saved_ret10 & ~1u) <= 0x020d5967))
                    throw JumpError("FUN_020D5944", 0x020d5962, _saved_ret10);
                uint _tail_ret = ctx.R14;
                IndirectJump(ctx, _saved_ret10);
                TailJump(ctx, _tail_ret, _tail);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_saved_ret10 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Examines the 0x7a-byte entry at index R4 of a table at R0+0xd4; because R4 starts at 1
        /// and the loop stops at 2, only index 1 is checked. If that entry's byte at +1 is 0xff,
        /// FUN_0200E4C4 is called. A zero result from the call writes the low byte of the halfword
        /// at R1+0x10 into that byte and returns 1; every other case returns 0.
        /// </summary>
        public static void FUN_020D5968(RecompContext ctx)
        {
            NoteEntry(0x020d5968);
            uint _tail = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020d597e)) goto resume_020d597e;
                if (TakePendingResume(0x020d5994)) goto resume_020d5994;
                if (TakePendingResume(0x020d59a0)) goto resume_020d59a0;
                if (TakePendingResume(0x020d59a2)) goto resume_020d59a2;
                if (TakePendingResume(0x020d59aa)) goto resume_020d59aa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5960, 11, true);
            NoteBlock(ctx, 0x020d5968);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020d5968);
            }
            uint _sp_d = ctx.R13;
            // push {r1-r7,lr}: eight words. The slots for R1 and R2, at R13+0 and R13+4, are
            // reused below as locals.
            uint _sp = _sp_d - 8 * 4;

            Memory.Write32(_sp + 0 * 4, ctx.R1);
            Memory.Write32(_sp + 1 * 4, ctx.R2);
            Memory.Write32(_sp + 2 * 4, ctx.R3);
            Memory.Write32(_sp + 3 * 4, ctx.R4);
            Memory.Write32(_sp + 4 * 4, ctx.R5);
            Memory.Write32(_sp + 5 * 4, ctx.R6);
            Memory.Write32(_sp + 6 * 4, ctx.R7);
            Memory.Write32(_sp + 7 * 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 8, true);

            ctx.R13 = _sp_d - 8 * 4;
            // mov r5,r0
            ctx.R5 = ctx.R0;
            // mov r0,r1
            ctx.R0 = ctx.R1;
            // str r0,[r13, #0x4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // add r0,r0,#0xa
            ctx.R0 = ctx.R0 + 0xa;
            // str r1,[r13, #0x0]
            Memory.Write32(ctx.R13 + 0x0, ctx.R1);
            // mov r7,#0
            ctx.R7 = 0;
            // mov r4,#1
            ctx.R4 = 1;
            // str r0,[r13, #0x4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            // add r5,r5,#0xd4
            ctx.R5 = ctx.R5 + 0xd4;
            // [R13+0] now holds the incoming R1 and [R13+4] holds R1+0xa. The loop starts at its
            // test with R4 = 1 and R7 = 0. Example: R0 = 0x1000 gives R5 = 0x10d4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d59a2, true);
            goto resume_020d59a2;
        resume_020d597e:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5960, 1, true) + CPUTiming.FetchCycles(0x020d5980, 5, true);
            // The loop head is a block of its own, so pending events are checked on each pass.
            NoteBlock(ctx, 0x020d597e);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020d597e);
            }
            // mov r0,#0x7a
            ctx.R0 = 0x7a;
            // mul r0,r4
            uint _mul_r = ctx.R4 * ctx.R0;
            // Example: R4 = 1 and R5 = 0x10d4 give R0 = 0x7a and R6 = 0x114e, the entry examined.
            ctx.R0 = _mul_r;
            // add r6,r5,r0
            ctx.R6 = ctx.R5 + ctx.R0;
            // ldrb r0,[r6, #0x1]
            ctx.R0 = Memory.Read8(ctx.R6 + 0x1);
            // cmp r0,#0xff
            uint _result3 = ctx.R0 - 0xffu;
            ctx.Z = _result3 == 0;
            // Any byte other than 0xff skips the call and leaves R7 at 0, so the method returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d59a0, true);
                goto resume_020d59a0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5980, 5, true);
            // ldr r0,[r13, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            // add r1,r6,#0x2
            uint _alu_a5 = ctx.R6;
            uint _alu_b5 = 0x2;
            uint _alu_r5 = _alu_a5 + _alu_b5;
            ctx.C = _alu_r5 < _alu_a5;
            ctx.V = (int)((_alu_a5 ^ _alu_r5) & (_alu_b5 ^ _alu_r5)) < 0;
            ctx.R1 = _alu_r5;
            // mov r2,#6
            uint _alu_r6 = 6;
            ctx.N = (int)_alu_r6 < 0; ctx.Z = _alu_r6 == 0; ctx.R2 = _alu_r6;
            // FUN_0200E4C4 gets R0 = incoming R1 + 0xa from [R13+4], R1 = entry + 2 and R2 = 6.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e4c4, true);
            ctx.R14 = 0x020d5995;
            PushActiveCall(0x020d5994);
            Funcs.FUN_0200E4C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020d5994)) return;
        resume_020d5994:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5980, 2, true);
            // cmp r0,#0
            uint _result7 = ctx.R0;
            ctx.Z = _result7 == 0;
            // A nonzero result leaves R7 at 0. Only a zero result sets R7 = 1 and overwrites the
            // entry's byte +1 with the low byte of the halfword at incoming R1 + 0x10.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d59a0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d5980, 4, true);
                // ldr r0,[r13, #0x0]
                ctx.R0 = Loads.Word(ctx.R13);
                // mov r7,#1
                ctx.R7 = 1;
                // ldrh r0,[r0, #0x10]
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x10);
                // strb r0,[r6, #0x1]
                Memory.Write8(ctx.R6 + 0x1, (byte)ctx.R0);
            }
        resume_020d59a0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d59a0, 1, true);
            // add r4,r4,#0x1
            ctx.R4 = ctx.R4 + 0x1;
        resume_020d59a2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d59a0, 2, true);
            // cmp r4,#0x2
            uint _lv12 = ctx.R4;
            uint _rv12 = 0x2;
            uint _result12 = _lv12 - _rv12;
            ctx.N = ((int)_result12) < 0;
            ctx.V = ((int)(((_lv12 ^ _rv12) & (_lv12 ^ _result12)) & 0x80000000)) < 0;
            // Signed R4 >= 2 ends the loop; below 2, the body repeats only while R7 is 0. Starting
            // from R4 = 1, the first test enters the body and the test after the increment to 2
            // exits.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d59aa, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d59a0, 2, true);
                // cmp r7,#0
                uint _result13 = ctx.R7;
                ctx.Z = _result13 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d597e, true);
                    goto resume_020d597e;
                }
            }
        resume_020d59aa:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d59a0, 2, true);
            // add r0,r7,#0x0
            uint _alu_a14 = ctx.R7;
            uint _alu_b14 = 0;
            uint _alu_r14 = _alu_a14 + _alu_b14;
            ctx.N = (int)_alu_r14 < 0; ctx.Z = _alu_r14 == 0;
            ctx.C = _alu_r14 < _alu_a14;
            ctx.V = (int)((_alu_a14 ^ _alu_r14) & (_alu_b14 ^ _alu_r14)) < 0;
            ctx.R0 = _alu_r14;
            uint _sp_d14 = ctx.R13;
            uint _spd14 = _sp_d14;

            // R1 and R2 are read back from the slots overwritten at entry, so they return as the
            // incoming R1 and R1 + 0xa, not the values R1 and R2 held on entry.
            ctx.R1 = Memory.Read32(_spd14 + 0 * 4);
            ctx.R2 = Memory.Read32(_spd14 + 1 * 4);
            ctx.R3 = Memory.Read32(_spd14 + 2 * 4);
            ctx.R4 = Memory.Read32(_spd14 + 3 * 4);
            ctx.R5 = Memory.Read32(_spd14 + 4 * 4);
            ctx.R6 = Memory.Read32(_spd14 + 5 * 4);
            ctx.R7 = Memory.Read32(_spd14 + 6 * 4);
            uint _saved_ret15 = Memory.Read32(_spd14 + 7 * 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spd14, 8, false);

            ctx.R13 = _sp_d14 + 8 * 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_saved_ret15, (_saved_ret15 & 1) != 0);
            if ((_saved_ret15 & ~1u) != _tail)
            {
                // Saved returns at this method's labels continue there; other addresses from
                // 0x020d596a to 0x020d59ad throw JumpError.
                switch (_saved_ret15 & ~1u)
                {
                    case 0x020d597e:
                        goto resume_020d597e;
                    case 0x020d59a0:
                        goto resume_020d59a0;
                    case 0x020d59a2:
                        goto resume_020d59a2;
                    case 0x020d59aa:
                        goto resume_020d59aa;
                }
                if (((_saved_ret15 & ~1u) >= 0x020d596a) && ((_saved_ret15 & ~1u) <= 0x020d59ad))
                    throw JumpError("FUN_020D5968", 0x020d59ac, _saved_ret15);
                uint _tail_ret = ctx.R14;
                IndirectJump(ctx, _saved_ret15);
                TailJump(ctx, _tail_ret, _tail);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_saved_ret15 & 1) << 5), 0xFF);
        }
    }
}

/*
 * Runs the ARM9 routine at 0x020B815C against the register context. It keeps its argument R0, an
 * object pointer, in R5 and reads signed 16-bit fields through the pointer stored at R5+0xC. If
 * the field at offset 0x1E is nonzero it first makes a three-call group. It then fills a stack
 * buffer at SP+16 once and one at SP+0 on five loop passes, each time handing the result on
 * through a fixed chain of calls. It ends with a run of paired calls: the first takes R5 and a
 * selector in R1, and its result becomes R0 of the second, which takes a field value or a
 * constant.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the object pointer in R0 and saves R3–R7 and LR on the stack for the call. It
        /// leaves R13 at its entry value once the 24 pushed bytes and the 32 local bytes are
        /// released. It returns through the popped LR, and it can also be entered mid-way at any
        /// Lresume label after a call site.
        /// </summary>
        public static void FUN_020B815C(RecompContext ctx) {
            Recomp.NoteEntry(0x020b815cu);
            // The entry return address with bit 0 cleared, for example 0x02001235 becomes
            // 0x02001234. The epilogue compares the popped address against it to tell a plain
            // return from a jump elsewhere.
            uint ret = ctx.R14 & 0xfffffffeu;
            // Each address below is the instruction after one call in this routine. The first one
            // for which TakePendingResume returns true picks the label, so execution continues
            // right after that call with whatever registers the context holds.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020b8172u)) goto Lresume_20b8172;
                if (Recomp.TakePendingResume(0x020b817au)) goto Lresume_20b817a;
                if (Recomp.TakePendingResume(0x020b8182u)) goto Lresume_20b8182;
                if (Recomp.TakePendingResume(0x020b8190u)) goto Lresume_20b8190;
                if (Recomp.TakePendingResume(0x020b8198u)) goto Lresume_20b8198;
                if (Recomp.TakePendingResume(0x020b81a0u)) goto Lresume_20b81a0;
                if (Recomp.TakePendingResume(0x020b81acu)) goto Lresume_20b81ac;
                if (Recomp.TakePendingResume(0x020b81bcu)) goto Lresume_20b81bc;
                if (Recomp.TakePendingResume(0x020b81c4u)) goto Lresume_20b81c4;
                if (Recomp.TakePendingResume(0x020b81ccu)) goto Lresume_20b81cc;
                if (Recomp.TakePendingResume(0x020b81dcu)) goto Lresume_20b81dc;
                if (Recomp.TakePendingResume(0x020b81e4u)) goto Lresume_20b81e4;
                if (Recomp.TakePendingResume(0x020b81eau)) goto Lresume_20b81ea;
                if (Recomp.TakePendingResume(0x020b81fcu)) goto Lresume_20b81fc;
                if (Recomp.TakePendingResume(0x020b8204u)) goto Lresume_20b8204;
                if (Recomp.TakePendingResume(0x020b820cu)) goto Lresume_20b820c;
                if (Recomp.TakePendingResume(0x020b8214u)) goto Lresume_20b8214;
                if (Recomp.TakePendingResume(0x020b821eu)) goto Lresume_20b821e;
                if (Recomp.TakePendingResume(0x020b8226u)) goto Lresume_20b8226;
                if (Recomp.TakePendingResume(0x020b8230u)) goto Lresume_20b8230;
                if (Recomp.TakePendingResume(0x020b8238u)) goto Lresume_20b8238;
                if (Recomp.TakePendingResume(0x020b8242u)) goto Lresume_20b8242;
                if (Recomp.TakePendingResume(0x020b824au)) goto Lresume_20b824a;
                if (Recomp.TakePendingResume(0x020b8250u)) goto Lresume_20b8250;
                if (Recomp.TakePendingResume(0x020b8258u)) goto Lresume_20b8258;
                if (Recomp.TakePendingResume(0x020b8262u)) goto Lresume_20b8262;
                if (Recomp.TakePendingResume(0x020b826au)) goto Lresume_20b826a;
                if (Recomp.TakePendingResume(0x020b8270u)) goto Lresume_20b8270;
                if (Recomp.TakePendingResume(0x020b8278u)) goto Lresume_20b8278;
                if (Recomp.TakePendingResume(0x020b8282u)) goto Lresume_20b8282;
                if (Recomp.TakePendingResume(0x020b828au)) goto Lresume_20b828a;
                if (Recomp.TakePendingResume(0x020b8290u)) goto Lresume_20b8290;
                if (Recomp.TakePendingResume(0x020b8298u)) goto Lresume_20b8298;
                if (Recomp.TakePendingResume(0x020b82a8u)) goto Lresume_20b82a8;
                if (Recomp.TakePendingResume(0x020b82b0u)) goto Lresume_20b82b0;
                if (Recomp.TakePendingResume(0x020b82bau)) goto Lresume_20b82ba;
                if (Recomp.TakePendingResume(0x020b82c0u)) goto Lresume_20b82c0;
            }
            // Entry block cost is charged before the event check below, so HandleEvents sees the
            // cycles of the instructions already counted.
            Cycles += FetchCycles(0x020b8140u, 2, true) + FetchCycles(0x020b8160u, 6, true);
            Recomp.NoteBlock(ctx, 0x020b815cu);
            // Scheduler events are serviced only here and at the loop head, once Cycles reaches
            // NextEvent.
            if (Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020b815cu); }
            {
                // Stores R3–R7 and LR as six words below SP: R3 at the lowest address and LR at
                // offset 20. The epilogue reads them back in the same layout, and SP moves down
                // only after all stores.
                uint ptr = ctx.R13;
                uint new_rsp = ptr - 24u;
                Write32(new_rsp, ctx.R3);
                Write32(new_rsp + 4u, ctx.R4);
                Write32(new_rsp + 8u, ctx.R5);
                Write32(new_rsp + 12u, ctx.R6);
                Write32(new_rsp + 16u, ctx.R7);
                Write32(new_rsp + 20u, ctx.R14);
                Cycles -= SequentialSaving(new_rsp, 6, true);
                ctx.R13 = ptr - 24u;
            }
            // Reserves 32 bytes of locals. SP+0..15 and SP+16..31 are the two buffers passed to
            // FUN_02035AE4 and FUN_020750A0, and the saved registers now sit at SP+32..55.
            ctx.R13 = ctx.R13 - 0x20u;
            // R5 holds the object pointer for the whole routine, because R0 is overwritten by
            // every call result. R0 itself still equals R5 when the first call is made.
            ctx.R5 = ctx.R0;
            // Under the ARM calling convention R0–R3 are not kept across calls. So every field
            // read below reloads this table pointer from R5+0xC instead of keeping it in a low
            // register.
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x1eu;
            // Reads the halfword at table+0x1E sign-extended, so a stored 0xFFFF reads as
            // 0xFFFFFFFF and counts as nonzero in the test below.
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            {
                uint v = ctx.R1;
                uint v2 = 0x0u;
                uint result = v - v2;
                ctx.Z = result == 0u;
                ctx.C = v >= v2;
                ctx.V = (int)((v ^ v2) & (v ^ result)) < 0;
            }
            // A zero field skips the three calls at 0x020b8172–0x020b8182 and goes straight to the
            // buffer setup. A nonzero field runs them first.
            if (ctx.Z) { Cycles += JumpCycles(0x020b8182u, true); goto Lresume_20b8182; }
            Cycles += FetchCycles(0x020b8160u, 3, true);
            // Second argument 3. The first argument is R0, which still holds the entry object
            // pointer.
            ctx.R1 = 0x3u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0924u, true);
            // Each call follows one pattern: LR is set to the next instruction with bit 0 set, and
            // the call site is pushed on the active-call stack around the call. Afterwards, if an
            // unwind is in progress and TryResumeAt refuses this site, the routine returns at once
            // without its epilogue. Otherwise it falls into the label, which the resume dispatch
            // at entry can also reach.
            ctx.R14 = 0x020b8173u;
            Recomp.PushActiveCall(0x020b8172u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8172u)) return;
        Lresume_20b8172:
            Cycles += FetchCycles(0x020b8160u, 4, true);
            {
                // The add of zero copies R0 into R4, the callee-saved register, so the first
                // call's result survives the next call. C and V always come out false when zero is
                // added.
                uint v = ctx.R0;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R4 = result;
            }
            // 0x37 is the first argument of FUN_020BB7E8. R1 is not set here and keeps whatever
            // the previous call left in it.
            ctx.R0 = 0x37u;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0u;
            Cycles += JumpCycles(0x020bb7e8u, true);
            ctx.R14 = 0x020b817bu;
            Recomp.PushActiveCall(0x020b817au);
            Funcs.FUN_020BB7E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b817au)) return;
        Lresume_20b817a:
            Cycles += FetchCycles(0x020b8160u, 3, true) + FetchCycles(0x020b8180u, 1, true);
            // The result of the 0x37 call goes in R1 and the saved first result goes in R0, so
            // FUN_020CFF34 receives both earlier results.
            ctx.R1 = ctx.R0;
            {
                uint v = ctx.R4;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += JumpCycles(0x020cff34u, true);
            ctx.R14 = 0x020b8183u;
            Recomp.PushActiveCall(0x020b8182u);
            Funcs.FUN_020CFF34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8182u)) return;
        Lresume_20b8182:
            Cycles += FetchCycles(0x020b8180u, 7, true);
            // Reads the field at table offset 0. R4 is then zeroed; it serves as offset 0 in the
            // second read of this field and as the loop counter from 0x020b81ac.
            ctx.R1 = Word((ctx.R5 + 0xcu));
            ctx.R4 = 0x0u;
            // R4 is 0 here, so this is the same offset-0 field read as a signed halfword.
            ctx.R1 = SignedHalfword((ctx.R1 + ctx.R4));
            // R7 = SP+16, the upper local buffer. It goes to FUN_02035AE4 with the offset-0 field,
            // and R7 keeps the address so FUN_020750A0 can get it after the next call.
            ctx.R7 = ctx.R13 + 16u;
            {
                uint v = ctx.R7;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += JumpCycles(0x02035ae4u, true);
            ctx.R14 = 0x020b8191u;
            Recomp.PushActiveCall(0x020b8190u);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8190u)) return;
        Lresume_20b8190:
            Cycles += FetchCycles(0x020b8180u, 4, true);
            {
                // Object pointer with selector 4. The result of this call is kept in R6 across the
                // FUN_020750A0 call on the buffer.
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0x4u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0924u, true);
            ctx.R14 = 0x020b8199u;
            Recomp.PushActiveCall(0x020b8198u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8198u)) return;
        Lresume_20b8198:
            Cycles += FetchCycles(0x020b8180u, 4, true);
            ctx.R6 = ctx.R0;
            {
                uint v = ctx.R7;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += JumpCycles(0x020750a0u, true);
            ctx.R14 = 0x020b81a1u;
            Recomp.PushActiveCall(0x020b81a0u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81a0u)) return;
        Lresume_20b81a0:
            Cycles += FetchCycles(0x020b81a0u, 6, true);
            // Reloads the offset-0 field (R4 is still 0) and passes the FUN_020750A0 result as R2.
            // FUN_020CFEEC then gets the selector-4 result, the field and the buffer result.
            ctx.R1 = Word((ctx.R5 + 0xcu));
            ctx.R2 = ctx.R0;
            ctx.R1 = SignedHalfword((ctx.R1 + ctx.R4));
            {
                uint v = ctx.R6;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += JumpCycles(0x020cfeecu, true);
            ctx.R14 = 0x020b81adu;
            Recomp.PushActiveCall(0x020b81acu);
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81acu)) return;
        Lresume_20b81ac:
            Cycles += FetchCycles(0x020b81a0u, 8, true);
            // Loop head, run five times with R4 = 0..4. Because the back-edge lands here, the
            // block note and the event check run on every pass.
            Recomp.NoteBlock(ctx, 0x020b81acu);
            if (Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020b81acu); }
            ctx.R1 = Word((ctx.R5 + 0xcu));
            // R6 = 2*R4, the byte offset of a halfword in an array that starts at table+6. For
            // example, with R4 = 3, R6 = 6 and the read address is table+12.
            ctx.R6 = ctx.R4 << 1;
            {
                uint v = ctx.R1;
                uint v2 = ctx.R6;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R2 = result;
            }
            ctx.R1 = 0x6u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            // The lower buffer at SP+0 is refilled on every pass from that pass's array element.
            ctx.R0 = ctx.R13;
            Cycles += JumpCycles(0x02035ae4u, true);
            ctx.R14 = 0x020b81bdu;
            Recomp.PushActiveCall(0x020b81bcu);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81bcu)) return;
        Lresume_20b81bc:
            Cycles += FetchCycles(0x020b81a0u, 2, true) + FetchCycles(0x020b81c0u, 2, true);
            ctx.R0 = ctx.R5;
            {
                // Selector R4+6, so 6 through 10 across the five passes. The result is held in R7
                // because R7 is no longer needed for the SP+16 buffer.
                uint v = ctx.R4;
                uint v2 = 0x6u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R1 = result;
            }
            Cycles += JumpCycles(0x020d0924u, true);
            ctx.R14 = 0x020b81c5u;
            Recomp.PushActiveCall(0x020b81c4u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81c4u)) return;
        Lresume_20b81c4:
            Cycles += FetchCycles(0x020b81c0u, 4, true);
            {
                uint v = ctx.R0;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R7 = result;
            }
            // The filled lower buffer goes to FUN_020750A0, and its result becomes R2 of the
            // FUN_020CFEEC call.
            ctx.R0 = ctx.R13;
            Cycles += JumpCycles(0x020750a0u, true);
            ctx.R14 = 0x020b81cdu;
            Recomp.PushActiveCall(0x020b81ccu);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81ccu)) return;
        Lresume_20b81cc:
            Cycles += FetchCycles(0x020b81c0u, 8, true);
            // Recomputes the same element address, table+R6+6, because R1–R3 are not kept across
            // calls. R6 still holds 2*R4 because it is callee-saved.
            ctx.R1 = Word((ctx.R5 + 0xcu));
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1 + ctx.R6;
            ctx.R1 = 0x6u;
            ctx.R1 = SignedHalfword((ctx.R3 + ctx.R1));
            {
                uint v = ctx.R7;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += JumpCycles(0x020cfeecu, true);
            ctx.R14 = 0x020b81ddu;
            Recomp.PushActiveCall(0x020b81dcu);
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81dcu)) return;
        Lresume_20b81dc:
            Cycles += FetchCycles(0x020b81c0u, 2, true) + FetchCycles(0x020b81e0u, 2, true);
            // Repeats the FUN_020D0924 call with the same arguments (R5, R4+6). This time its
            // result becomes R0 of FUN_020D0004 with R1 = 1.
            ctx.R0 = ctx.R5;
            {
                uint v = ctx.R4;
                uint v2 = 0x6u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R1 = result;
            }
            Cycles += JumpCycles(0x020d0924u, true);
            ctx.R14 = 0x020b81e5u;
            Recomp.PushActiveCall(0x020b81e4u);
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81e4u)) return;
        Lresume_20b81e4:
            Cycles += FetchCycles(0x020b81e0u, 3, true);
            ctx.R1 = 0x1u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0004u, true);
            ctx.R14 = 0x020b81ebu;
            Recomp.PushActiveCall(0x020b81eau);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b81eau)) return;
        Lresume_20b81ea:
            Cycles += FetchCycles(0x020b81e0u, 3, true);
            // Increments the counter, then compares it signed with 5. The loop repeats while N !=
            // V (signed less than), so the pass with R4 = 4 is the last.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint v = ctx.R4;
                uint v2 = 0x5u;
                uint result = v - v2;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)((v ^ v2) & (v ^ result)) < 0;
            }
            if (ctx.N != ctx.V) { Cycles += JumpCycles(0x020b81acu, true); goto Lresume_20b81ac; }
            Cycles += FetchCycles(0x020b81e0u, 5, true);
            // After the loop the counter register is reused for the signed field at table offset
            // 4.
            ctx.R1 = Word((ctx.R5 + 0xcu));
            ctx.R0 = 0x4u;
            ctx.R4 = SignedHalfword((ctx.R1 + ctx.R0));
            {
                uint v = ctx.R4;
                uint v2 = 0x3u;
                uint result = v - v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.V = (int)((v ^ v2) & (v ^ result)) < 0;
            }
            // Values of 3 or less (signed) are kept and larger ones are clamped to 3. For example
            // 7 becomes 3, 3 stays 3 and -2 stays -2.
            if (ctx.Z || ctx.N != ctx.V) { Cycles += JumpCycles(0x020b81fcu, true); goto Lresume_20b81fc; }
            Cycles += FetchCycles(0x020b81e0u, 1, true);
            ctx.R4 = 0x3u;
        Lresume_20b81fc:
            Cycles += FetchCycles(0x020b81e0u, 2, true) + FetchCycles(0x020b8200u, 2, true);
            {
                // The object pointer with selector 5 goes to FUN_020D0918. Its result stays in R0
                // as the first argument of FUN_020CFDA4, and the clamped value is the second.
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0x5u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0918u, true);
            ctx.R14 = 0x020b8205u;
            Recomp.PushActiveCall(0x020b8204u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8204u)) return;
        Lresume_20b8204:
            Cycles += FetchCycles(0x020b8200u, 4, true);
            // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends the low
            // half. The clamped value already fits in 16 bits, so it passes unchanged: -2 becomes
            // 0xFFFE0000 and then 0xFFFFFFFE again.
            ctx.R1 = ctx.R4 << 16;
            {
                uint v = ctx.R1;
                int v2 = (int)0x10u;
                uint result = (uint)((int)v >> v2);
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = (v & (1u << (v2 - 1))) != 0u;
                ctx.R1 = result;
            }
            Cycles += JumpCycles(0x020cfda4u, true);
            ctx.R14 = 0x020b820du;
            Recomp.PushActiveCall(0x020b820cu);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b820cu)) return;
        Lresume_20b820c:
            Cycles += FetchCycles(0x020b8200u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // The same pairing with selector 0xB and the field at table+0x12 as the second
            // argument of FUN_020CFDA4.
            ctx.R1 = 0xbu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0918u, true);
            ctx.R14 = 0x020b8215u;
            Recomp.PushActiveCall(0x020b8214u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8214u)) return;
        Lresume_20b8214:
            Cycles += FetchCycles(0x020b8200u, 5, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x12u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            Cycles += JumpCycles(0x020cfda4u, true);
            ctx.R14 = 0x020b821fu;
            Recomp.PushActiveCall(0x020b821eu);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b821eu)) return;
        Lresume_20b821e:
            Cycles += FetchCycles(0x020b8200u, 1, true) + FetchCycles(0x020b8220u, 3, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xC goes to FUN_020D090C, and its result is paired with the field at
            // table+0x14 for FUN_020D04F4.
            ctx.R1 = 0xcu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b8227u;
            Recomp.PushActiveCall(0x020b8226u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8226u)) return;
        Lresume_20b8226:
            Cycles += FetchCycles(0x020b8220u, 5, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x14u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            Cycles += JumpCycles(0x020d04f4u, true);
            ctx.R14 = 0x020b8231u;
            Recomp.PushActiveCall(0x020b8230u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8230u)) return;
        Lresume_20b8230:
            Cycles += FetchCycles(0x020b8220u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xD is paired the same way with the field at table+0x10.
            ctx.R1 = 0xdu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b8239u;
            Recomp.PushActiveCall(0x020b8238u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8238u)) return;
        Lresume_20b8238:
            Cycles += FetchCycles(0x020b8220u, 4, true) + FetchCycles(0x020b8240u, 1, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x10u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            Cycles += JumpCycles(0x020d04f4u, true);
            ctx.R14 = 0x020b8243u;
            Recomp.PushActiveCall(0x020b8242u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8242u)) return;
        Lresume_20b8242:
            Cycles += FetchCycles(0x020b8240u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xE; its result then goes to FUN_020D0544 with the constant 0 instead of a
            // field.
            ctx.R1 = 0xeu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b824bu;
            Recomp.PushActiveCall(0x020b824au);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b824au)) return;
        Lresume_20b824a:
            Cycles += FetchCycles(0x020b8240u, 3, true);
            ctx.R1 = 0x0u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0544u, true);
            ctx.R14 = 0x020b8251u;
            Recomp.PushActiveCall(0x020b8250u);
            Funcs.FUN_020D0544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8250u)) return;
        Lresume_20b8250:
            Cycles += FetchCycles(0x020b8240u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xE again, this time paired with the field at table+0x16 for FUN_020D04F4.
            ctx.R1 = 0xeu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b8259u;
            Recomp.PushActiveCall(0x020b8258u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8258u)) return;
        Lresume_20b8258:
            Cycles += FetchCycles(0x020b8240u, 4, true) + FetchCycles(0x020b8260u, 1, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x16u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            Cycles += JumpCycles(0x020d04f4u, true);
            ctx.R14 = 0x020b8263u;
            Recomp.PushActiveCall(0x020b8262u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8262u)) return;
        Lresume_20b8262:
            Cycles += FetchCycles(0x020b8260u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xE a third time, passing its result to FUN_020D051C with the constant 1.
            ctx.R1 = 0xeu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b826bu;
            Recomp.PushActiveCall(0x020b826au);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b826au)) return;
        Lresume_20b826a:
            Cycles += FetchCycles(0x020b8260u, 3, true);
            ctx.R1 = 0x1u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d051cu, true);
            ctx.R14 = 0x020b8271u;
            Recomp.PushActiveCall(0x020b8270u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8270u)) return;
        Lresume_20b8270:
            Cycles += FetchCycles(0x020b8260u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xF paired with the field at table+0x18.
            ctx.R1 = 0xfu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b8279u;
            Recomp.PushActiveCall(0x020b8278u);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8278u)) return;
        Lresume_20b8278:
            Cycles += FetchCycles(0x020b8260u, 4, true) + FetchCycles(0x020b8280u, 1, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x18u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            Cycles += JumpCycles(0x020d04f4u, true);
            ctx.R14 = 0x020b8283u;
            Recomp.PushActiveCall(0x020b8282u);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8282u)) return;
        Lresume_20b8282:
            Cycles += FetchCycles(0x020b8280u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0xF again, followed by FUN_020D051C with the constant 1.
            ctx.R1 = 0xfu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d090cu, true);
            ctx.R14 = 0x020b828bu;
            Recomp.PushActiveCall(0x020b828au);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b828au)) return;
        Lresume_20b828a:
            Cycles += FetchCycles(0x020b8280u, 3, true);
            ctx.R1 = 0x1u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d051cu, true);
            ctx.R14 = 0x020b8291u;
            Recomp.PushActiveCall(0x020b8290u);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8290u)) return;
        Lresume_20b8290:
            Cycles += FetchCycles(0x020b8280u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0x10 through FUN_020D0918, paired with the field at table+0x1A plus one.
            ctx.R1 = 0x10u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0918u, true);
            ctx.R14 = 0x020b8299u;
            Recomp.PushActiveCall(0x020b8298u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b8298u)) return;
        Lresume_20b8298:
            Cycles += FetchCycles(0x020b8280u, 4, true) + FetchCycles(0x020b82a0u, 4, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x1au;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            {
                // Adds 1 before sign-extending the low 16 bits, so the value wraps within a
                // halfword. For example 5 becomes 6, but 0x7FFF becomes 0x8000 and then -32768.
                uint v = ctx.R1;
                uint v2 = 0x1u;
                uint result = v + v2;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R1 = ctx.R1 << 16;
            {
                uint v = ctx.R1;
                int v2 = (int)0x10u;
                uint result = (uint)((int)v >> v2);
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = (v & (1u << (v2 - 1))) != 0u;
                ctx.R1 = result;
            }
            Cycles += JumpCycles(0x020cfda4u, true);
            ctx.R14 = 0x020b82a9u;
            Recomp.PushActiveCall(0x020b82a8u);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b82a8u)) return;
        Lresume_20b82a8:
            Cycles += FetchCycles(0x020b82a0u, 4, true);
            {
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // Selector 0x11 paired with the field at table+0x1C, the last of the field-fed calls.
            ctx.R1 = 0x11u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            Cycles += JumpCycles(0x020d0918u, true);
            ctx.R14 = 0x020b82b1u;
            Recomp.PushActiveCall(0x020b82b0u);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b82b0u)) return;
        Lresume_20b82b0:
            Cycles += FetchCycles(0x020b82a0u, 5, true);
            ctx.R2 = Word((ctx.R5 + 0xcu));
            ctx.R1 = 0x1cu;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = SignedHalfword((ctx.R2 + ctx.R1));
            Cycles += JumpCycles(0x020cfda4u, true);
            ctx.R14 = 0x020b82bbu;
            Recomp.PushActiveCall(0x020b82bau);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b82bau)) return;
        Lresume_20b82ba:
            Cycles += FetchCycles(0x020b82a0u, 3, true);
            {
                // The final call gets only the object pointer in R0; R1 is left as the previous
                // call returned it.
                uint v = ctx.R5;
                uint v2 = 0x0u;
                uint result = v + v2;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0u;
                ctx.C = result < v;
                ctx.V = (int)((v ^ result) & (v2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += JumpCycles(0x020d093cu, true);
            ctx.R14 = 0x020b82c1u;
            Recomp.PushActiveCall(0x020b82c0u);
            Funcs.FUN_020D093C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b82c0u)) return;
        Lresume_20b82c0:
            Cycles += (1) + FetchCycles(0x020b82c0u, 2, true);
            // Releases the 32 bytes of locals so that SP points at the saved R3 again.
            ctx.R13 = ctx.R13 + 32u;
            {
                // Restores R3–R7 from the layout written at entry and takes the saved LR as the
                // return target. SP is back at its entry value afterwards.
                uint ea = ctx.R13;
                ctx.R3 = Read32(ea);
                ctx.R4 = Read32(ea + 4u);
                ctx.R5 = Read32(ea + 8u);
                ctx.R6 = Read32(ea + 12u);
                ctx.R7 = Read32(ea + 16u);
                uint result = Read32(ea + 20u);
                Cycles -= SequentialSaving(ea, 6, false);
                ctx.R13 = ctx.R13 + 24u;
                // The jump is charged with the target address and its bit 0.
                Cycles += JumpCycles(result, (result & 1u) != 0u);
                // When the popped address matches the entry LR, only the CPSR update runs.
                // Otherwise three internal branch targets are resumed directly, other addresses
                // inside the routine throw, and outside addresses go through IndirectJump and then
                // TailJump.
                if ((result & ~1u) != ret) {
                    switch (result & ~1u) {
                        case 0x020b8182u: goto Lresume_20b8182;
                        case 0x020b81acu: goto Lresume_20b81ac;
                        case 0x020b81fcu: goto Lresume_20b81fc;
                    }
                    // The unsigned subtraction covers the range 0x020b815e–0x020b82c3, since
                    // 0x020b815e + 0x166 = 0x020b82c4. For example 0x020b8200 gives 0xA2 and
                    // throws. An address below the start wraps to a large value and goes on to the
                    // indirect jump.
                    if ((result & ~1u) - 0x020b815eu < 0x166u) throw Recomp.JumpError("FUN_020B815C", 0x020b82c2u, result);
                    // LR is read before IndirectJump, so TailJump gets the value held before the
                    // jump together with the entry return address.
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, result);
                    Recomp.TailJump(ctx, lr, ret);
                }
                // Copies bit 0 of the popped address into CPSR bit 5, the Thumb state bit, and
                // keeps the other bits. An odd target such as 0x02001235 sets it and an even one
                // clears it.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (result & 1u) << 5, 0xff);
            }
        }
    }
}

/*
 * Runs an emulated routine that takes a value in R0 and compares it with the word at offset 0x10
 * of the record at 0x21a77e0, returning 1 in R0 at once when they match and the value is nonzero.
 * Otherwise it calls FUN_020B2D90. For a zero input it then gets a new value from FUN_020A41EC
 * with argument 0x400, returns 0 if that is zero, and otherwise passes it in R0 through a fixed
 * chain of calls. The paths that reach L_20b2d6e clear byte 1 of that record, store the value at
 * offset 0x10, hand it with 0x21a7808 to FUN_020B26EC and return 1. R4 carries the value across
 * every call and is saved and restored through the emulated stack. Each call site has a resume
 * label, so an unwinding run can re-enter the method partway through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads its argument from ctx.R0 and leaves its result in ctx.R0; on each of the three pop
        /// exits R4 is reloaded from the stack slot and R13 is raised by the same 8 bytes the
        /// prologue took.
        /// </summary>
        public static void FUN_020B2CF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20b2cf4);
            // Caller's return address with the Thumb bit cleared, taken before any bl overwrites
            // R14; each pop compares the popped address against it to choose between a plain
            // return and a redirected jump.
            var old_lr = (ctx.R14 & 0xfffffffe);
            // When a resume is pending, the first matching address wins and execution continues at
            // that label, skipping the push below, so R13 and the saved R4/LR slots must already
            // hold the frame from the first run; most of these addresses are the points right
            // after a bl.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20b2d06)) goto L_20b2d06;
                if (Recomp.TakePendingResume(0x20b2d0a)) goto L_20b2d0a;
                if (Recomp.TakePendingResume(0x20b2d16)) goto L_20b2d16;
                if (Recomp.TakePendingResume(0x20b2d1e)) goto L_20b2d1e;
                if (Recomp.TakePendingResume(0x20b2d24)) goto L_20b2d24;
                if (Recomp.TakePendingResume(0x20b2d32)) goto L_20b2d32;
                if (Recomp.TakePendingResume(0x20b2d3c)) goto L_20b2d3c;
                if (Recomp.TakePendingResume(0x20b2d42)) goto L_20b2d42;
                if (Recomp.TakePendingResume(0x20b2d48)) goto L_20b2d48;
                if (Recomp.TakePendingResume(0x20b2d4e)) goto L_20b2d4e;
                if (Recomp.TakePendingResume(0x20b2d54)) goto L_20b2d54;
                if (Recomp.TakePendingResume(0x20b2d5a)) goto L_20b2d5a;
                if (Recomp.TakePendingResume(0x20b2d60)) goto L_20b2d60;
                if (Recomp.TakePendingResume(0x20b2d66)) goto L_20b2d66;
                if (Recomp.TakePendingResume(0x20b2d6e)) goto L_20b2d6e;
                if (Recomp.TakePendingResume(0x20b2d7e)) goto L_20b2d7e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2ce0, 3, true /* ARM */);
            Recomp.NoteBlock(ctx, 0x20b2cf4);
            // The first block's fetch cost is charged before the check, so pending events run once
            // the count reaches the next scheduled event and before any emulated memory is
            // touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20b2cf4);
            // push {r4, lr}
            var temp_r13 = ctx.R13;
            // R4 goes to SP-8 and LR to SP-4, the layout every pop reads back: R4 from [SP] and
            // the return address from [SP+4].
            var temp_addr = temp_r13 - 0x8;
            Memory.Write32(temp_addr, ctx.R4);
            Memory.Write32(temp_addr + 4, ctx.R14);
            // Two sequential stores cost less than two separate ones, so the difference is taken
            // off the cycle count; SP is lowered only after both stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 2, true);
            ctx.R13 = temp_r13 - 0x8;
            // adds r4, r0, #0x0
            {
                // Adding zero copies R0 into R4 and sets Z when it is zero; C and V always come
                // out false because the result equals lhs. With R0=0, Z is true and the beq below
                // is taken.
                var lhs = ctx.R0;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R4 = result;
            }
            // beq 0x020b2d06
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2d06, true /* ARM */);
                goto L_20b2d06;
            }
            // The not-taken branch is charged as sequential fetches rather than a jump.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2ce0, 3, true /* ARM */) + CPUTiming.FetchCycles(0x20b2d00, 1, true /* ARM */);
            // ldr r0, [$020b2d84]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b2d84);
            // The literal at 0x20b2d84 is inlined as the constant 0x21a77e0, so only the cost of
            // reading it is charged and no emulated load happens.
            ctx.R0 = 0x21a77e0;
            // ldr r0, [r0, #0x10]
            ctx.R0 = Loads.Word(ctx.R0 + 0x10);
            // cmp r4, r0
            {
                // Only Z decides the branch that follows. C uses the ARM no-borrow rule, unsigned
                // lhs >= rhs, so 5 against 3 gives C=true and 3 against 5 gives C=false.
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            // bne 0x020b2d06
            if (!ctx.Z)
            {
                // A nonzero input that differs from the stored word takes the longer path; a zero
                // input never gets here because the beq above has already jumped.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2d06, true /* ARM */);
                goto L_20b2d06;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2d00, 2, true /* ARM */);
            // movs r0, #0x1
            {
                // The input is nonzero and equals the stored word, so the method returns 1 without
                // calling anything.
                var result = (uint)0x1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop {r4, pc}
            ctx.R4 = Memory.Read32(ctx.R13);
            // Popped return address; bit 0 selects the instruction set the caller resumes in and
            // also picks the jump cost on the next line.
            var _v76 = Memory.Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false /* ARM */);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v76, (_v76 & 1) != 0 /* Thumb */);
            // A popped address equal to the caller's LR is the normal return. Any other value is
            // sent to one of this method's four listed labels, raises JumpError when it lies
            // elsewhere inside 0x20b2cf6..0x20b2d8f, and otherwise goes through IndirectJump and
            // then TailJump.
            if ((_v76 & ~1u) != old_lr)
            {
                switch (_v76 & ~1u)
                {
                    case 0x20b2d06: goto L_20b2d06;
                    case 0x20b2d1e: goto L_20b2d1e;
                    case 0x20b2d32: goto L_20b2d32;
                    case 0x20b2d6e: goto L_20b2d6e;
                }
                // The range is this method's own body past its first halfword; an address there
                // with no label to jump to fails, reporting the pop's address 0x20b2d04.
                if ((_v76 & ~1u) >= 0x20b2cf6 && (_v76 & ~1u) < 0x20b2d90) throw Recomp.JumpError("FUN_020B2CF4", 0x20b2d04, _v76);
                // R14 is captured before IndirectJump, so TailJump gets that LR value together
                // with the original caller's address.
                var indirect_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _v76);
                Recomp.TailJump(ctx, indirect_lr, old_lr);
            }
            // Copies bit 0 of the popped return address into CPSR bit 5 (mask 0x20). An
            // odd address returns the caller in Thumb state, and an even one clears the bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_v76 & 0x1)    <<  5), 0xff);
            return;
        // Reached for a zero input, with R0 still 0, or for a differing input, with R0 holding the
        // stored word; FUN_020B2D90 receives R0 unchanged.
        L_20b2d06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d00, 2, true /* ARM */);
            // bl 0x020b2d90
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2d90, true /* ARM */);
            // LR is set to the return address plus 1, marking a Thumb return, while PushActiveCall
            // records the even address that the resume dispatch above matches.
            ctx.R14 = 0x20b2d0b;
            Recomp.PushActiveCall(0x20b2d0a);
            FUN_020B2D90(ctx);
            Recomp.PopActiveCall();
            // During an unwind that is not resuming at this call site the method returns at once;
            // when TryResumeAt succeeds, execution falls into the label as it would after a normal
            // return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d0a)) return;
        L_20b2d0a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d00, 2, true /* ARM */);
            // cmp r4, #0x0
            {
                // Only Z and V are computed; comparing with zero always leaves V false. R4 still
                // holds the original input here, so any nonzero input skips to L_20b2d6e.
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            // bne 0x020b2d6e
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2d6e, true /* ARM */);
                goto L_20b2d6e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d00, 4, true /* ARM */);
            // movs r0, #0x1
            ctx.R0 = 0x1;
            // lsls r0, r0, #0xa
            {
                // 1 shifted left by 10 gives 0x400 (1024) as FUN_020A41EC's argument. The carry
                // out is bit 22 of the source, which is 0 for the value 1, so C ends false.
                var result = ctx.R0 << 10;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & (1u << 22)) != 0;
                ctx.R0 = result;
            }
            // bl 0x020a41ec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a41ec, true /* ARM */);
            ctx.R14 = 0x20b2d17;
            Recomp.PushActiveCall(0x20b2d16);
            FUN_020A41EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d16)) return;
        L_20b2d16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d00, 2, true /* ARM */);
            // adds r4, r0, #0x0
            {
                // The value returned by FUN_020A41EC becomes the new R4 for all later calls; zero
                // sends the method down the path that returns 0.
                var lhs = ctx.R0;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R4 = result;
            }
            // bne 0x020b2d1e
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2d1e, true /* ARM */);
                goto L_20b2d1e;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2d00, 2, true /* ARM */);
            // movs r0, #0x0
            {
                var result = (uint)0x0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop {r4, pc}
            ctx.R4 = Memory.Read32(ctx.R13);
            // This pop follows the same rules as the first one and differs only in reporting
            // 0x20b2d1c on JumpError.
            var _v197 = Memory.Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false /* ARM */);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v197, (_v197 & 1) != 0 /* Thumb */);
            if ((_v197 & ~1u) != old_lr)
            {
                switch (_v197 & ~1u)
                {
                    case 0x20b2d06: goto L_20b2d06;
                    case 0x20b2d1e: goto L_20b2d1e;
                    case 0x20b2d32: goto L_20b2d32;
                    case 0x20b2d6e: goto L_20b2d6e;
                }
                if ((_v197 & ~1u) >= 0x20b2cf6 && (_v197 & ~1u) < 0x20b2d90) throw Recomp.JumpError("FUN_020B2CF4", 0x20b2d1c, _v197);
                var indirect_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _v197);
                Recomp.TailJump(ctx, indirect_lr, old_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_v197 & 0x1)    <<  5), 0xff);
            return;
        // Reached with a nonzero result from FUN_020A41EC in R4, or through a popped return
        // address that matches this label.
        L_20b2d1e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d00, 1, true /* ARM */) + CPUTiming.FetchCycles(0x20b2d20, 2, true /* ARM */);
            // movs r0, #0x8
            {
                // 8 goes in R0 to FUN_02057980, and the R0 it returns decides whether FUN_020B2C44
                // runs.
                var result = (uint)0x8;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // bl 0x02057980
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2057980, true /* ARM */);
            ctx.R14 = 0x20b2d25;
            Recomp.PushActiveCall(0x20b2d24);
            FUN_02057980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d24)) return;
        L_20b2d24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d20, 2, true /* ARM */);
            // cmp r0, #0x0
            {
                // Only Z is updated; a zero result from FUN_02057980 skips FUN_020B2C44 and goes
                // straight to the fixed call chain at L_20b2d32.
                var lhs = ctx.R0;
                var rhs = (uint)0x0;
                var result = lhs - rhs;
                ctx.Z = result == 0;
            }
            // beq 0x020b2d32
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2d32, true /* ARM */);
                goto L_20b2d32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d20, 5, true /* ARM */);
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // adds r1, #0x8c
            {
                // R1 becomes the word at R4+0x8c, so with R4=0x02100000 it reads 0x0210008c;
                // FUN_020B2C44 receives FUN_02057980's result in R0 and that word in R1.
                var lhs = ctx.R1;
                var rhs = (uint)0x8c;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R1 = result;
            }
            // ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // bl 0x020b2c44
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2c44, true /* ARM */);
            ctx.R14 = 0x20b2d33;
            Recomp.PushActiveCall(0x20b2d32);
            FUN_020B2C44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d32)) return;
        L_20b2d32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d20, 5, true /* ARM */);
            // ldr r1, [$020b2d88]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b2d88);
            // The pool word at 0x20b2d88 is inlined like the other literals; the same value goes
            // into both R1 and R2, with R4 in R0, for FUN_020A6238.
            ctx.R1 = 0x20b2dc9;
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // adds r2, r1, #0x0
            {
                var lhs = ctx.R1;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R2 = result;
            }
            // bl 0x020a6238
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a6238, true /* ARM */);
            ctx.R14 = 0x20b2d3d;
            Recomp.PushActiveCall(0x20b2d3c);
            FUN_020A6238(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d3c)) return;
        L_20b2d3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d20, 2, true /* ARM */) + CPUTiming.FetchCycles(0x20b2d40, 1, true /* ARM */);
            // adds r0, r4, #0x0
            {
                // From here on every call gets R4 in R0. R0 is reloaded before each call because
                // it carries return values, while R4 is expected to survive the calls because it
                // is callee-saved under the ARM procedure call standard.
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020a4f54
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4f54, true /* ARM */);
            ctx.R14 = 0x20b2d43;
            Recomp.PushActiveCall(0x20b2d42);
            FUN_020A4F54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d42)) return;
        L_20b2d42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d40, 3, true /* ARM */);
            // adds r0, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020b1000
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b1000, true /* ARM */);
            ctx.R14 = 0x20b2d49;
            Recomp.PushActiveCall(0x20b2d48);
            FUN_020B1000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d48)) return;
        L_20b2d48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d40, 3, true /* ARM */);
            // adds r0, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020b0944
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0944, true /* ARM */);
            ctx.R14 = 0x20b2d4f;
            Recomp.PushActiveCall(0x20b2d4e);
            FUN_020B0944(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d4e)) return;
        L_20b2d4e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d40, 3, true /* ARM */);
            // adds r0, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020b1464
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b1464, true /* ARM */);
            ctx.R14 = 0x20b2d55;
            Recomp.PushActiveCall(0x20b2d54);
            FUN_020B1464(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d54)) return;
        L_20b2d54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d40, 3, true /* ARM */);
            // adds r0, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020b2218
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b2218, true /* ARM */);
            ctx.R14 = 0x20b2d5b;
            Recomp.PushActiveCall(0x20b2d5a);
            FUN_020B2218(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d5a)) return;
        L_20b2d5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d40, 3, true /* ARM */);
            // adds r0, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020b24f0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b24f0, true /* ARM */);
            ctx.R14 = 0x20b2d61;
            Recomp.PushActiveCall(0x20b2d60);
            FUN_020B24F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d60)) return;
        L_20b2d60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d60, 3, true /* ARM */);
            // adds r0, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // bl 0x020b034c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b034c, true /* ARM */);
            ctx.R14 = 0x20b2d67;
            Recomp.PushActiveCall(0x20b2d66);
            FUN_020B034C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d66)) return;
        L_20b2d66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d60, 4, true /* ARM */);
            // adds r0, r4, #0x0
            {
                // Only C and V are written here; N and Z come from the movs that follows, which
                // sets R1 to 1 as FUN_020A5368's second argument.
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R0 = result;
            }
            // movs r1, #0x1
            {
                var result = (uint)0x1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // bl 0x020a5368
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a5368, true /* ARM */);
            ctx.R14 = 0x20b2d6f;
            Recomp.PushActiveCall(0x20b2d6e);
            FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d6e)) return;
        // Common tail, reached after the call chain, directly for a nonzero input that differs
        // from the stored word, or through a popped return address. Storing R4 at 0x21a77e0+0x10
        // means a later call with the same nonzero value returns 1 at the entry check.
        L_20b2d6e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20b2d60, 8, true /* ARM */);
            // ldr r0, [$020b2d84]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b2d84);
            ctx.R0 = 0x21a77e0;
            // movs r1, #0x0
            ctx.R1 = 0x0;
            // strb r1, [r0, #0x1]
            Memory.Write8(ctx.R0 + 0x1, (byte)ctx.R1);
            // str r4, [r0, #0x10]
            Memory.Write32(ctx.R0 + 0x10, ctx.R4);
            // ldr r0, [$020b2d8c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20b2d8c);
            // Second inlined literal: 0x21a7808 goes in R0 and R4 in R1 for FUN_020B26EC.
            ctx.R0 = 0x21a7808;
            // adds r1, r4, #0x0
            {
                var lhs = ctx.R4;
                var rhs = (uint)0x0;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
                ctx.R1 = result;
            }
            // bl 0x020b26ec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b26ec, true /* ARM */);
            ctx.R14 = 0x20b2d7f;
            Recomp.PushActiveCall(0x20b2d7e);
            FUN_020B26EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20b2d7e)) return;
        L_20b2d7e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20b2d60, 1, true /* ARM */) + CPUTiming.FetchCycles(0x20b2d80, 1, true /* ARM */);
            // movs r0, #0x1
            {
                // Both the match path and this tail return 1; only a zero result from FUN_020A41EC
                // leads to 0.
                var result = (uint)0x1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop {r4, pc}
            ctx.R4 = Memory.Read32(ctx.R13);
            // Third copy of the pop logic, reporting 0x20b2d80 on JumpError.
            var _v1432 = Memory.Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false /* ARM */);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_v1432, (_v1432 & 1) != 0 /* Thumb */);
            if ((_v1432 & ~1u) != old_lr)
            {
                switch (_v1432 & ~1u)
                {
                    case 0x20b2d06: goto L_20b2d06;
                    case 0x20b2d1e: goto L_20b2d1e;
                    case 0x20b2d32: goto L_20b2d32;
                    case 0x20b2d6e: goto L_20b2d6e;
                }
                if ((_v1432 & ~1u) >= 0x20b2cf6 && (_v1432 & ~1u) < 0x20b2d90) throw Recomp.JumpError("FUN_020B2CF4", 0x20b2d80, _v1432);
                var indirect_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _v1432);
                Recomp.TailJump(ctx, indirect_lr, old_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_v1432 & 0x1)    <<  5), 0xff);
            return;
        }
    }
}

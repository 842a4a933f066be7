/*
 * Emulates a Thumb routine that sets up the memory at the base address in r0. It writes a constant
 * to offset 0, passes base + 4 to FUN_020A5B54, and then makes a chain of calls, each taking the
 * word read from the global location 35289072 as its first argument. The value FUN_020A532C
 * returns is held in a stack slot and handed to FUN_020A5334 at the end. The caller's r1 points at
 * two words at offsets 4 and 8 for FUN_020A5B2C, r2 is forwarded to FUN_020A4458, and r3 goes to
 * FUN_020A5474 and also decides whether FUN_020B27A8 runs. Every call is tracked with
 * PushActiveCall, so an unwound call can resume at the label after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>Function FUN_020B29AC. Entry: 0x020B29AC.</summary>
    public static partial class Original {
        /// <summary>
        /// Takes arguments in r0 to r3. On exit, r3 through r7 hold their entry values, r1 holds
        /// the entry r2, r2 holds the FUN_020A532C result, and r0 is whatever FUN_020A5334
        /// returned.
        /// </summary>
        public static void FUN_020B29AC(RecompContext ctx) {
            // Entry point
            Recomp.NoteEntry(0x020B29AC);

            // Save the return address for the exit tail-jump dispatch
            uint _ret_lr = ctx.R14 & ~1U;

            // Mid-function entry: resume after an unwound call.
            if (true && Recomp.HasPendingResume) {
                // L_020B29C0: cached call at 0x020B29C0 -> FUN_020A5B54
                if (Recomp.TakePendingResume(0x020B29C0)) goto L_020B29C0;
                // L_020B29C8: cached call at 0x020B29C8 -> FUN_020A532C
                if (Recomp.TakePendingResume(0x020B29C8)) goto L_020B29C8;
                // L_020B29D4: cached call at 0x020B29D4 -> FUN_020A5B2C
                if (Recomp.TakePendingResume(0x020B29D4)) goto L_020B29D4;
                // L_020B29E2: cached call at 0x020B29E2 -> FUN_020A4458
                if (Recomp.TakePendingResume(0x020B29E2)) goto L_020B29E2;
                // L_020B29EC: cached call at 0x020B29EC -> FUN_020A5474
                if (Recomp.TakePendingResume(0x020B29EC)) goto L_020B29EC;
                // L_020B29FC: cached call at 0x020B29FC -> FUN_020B27A8
                if (Recomp.TakePendingResume(0x020B29FC)) goto L_020B29FC;
                // L_020B2A06: cached call at 0x020B2A06 -> FUN_020A5334
                if (Recomp.TakePendingResume(0x020B2A06)) goto L_020B2A06;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29A0, 10, true);
            Recomp.NoteBlock(ctx, 0x020B29AC);
            // Pending scheduler events run before any of this routine's stores once the cycle
            // count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B29AC);
            // PUSH {r1, r2, r3, r4, r5, r6, r7, lr}
            {
                uint _sp = ctx.R13;
                // Eight words are reserved. Slot 0 and slot 4 are reused further down as locals,
                // which replaces the pushed r1 and r2.
                uint _addr = _sp - 32;
                Write32(_addr +  0, ctx.R1); 
                Write32(_addr +  4, ctx.R2); 
                Write32(_addr +  8, ctx.R3); 
                Write32(_addr + 12, ctx.R4); 
                Write32(_addr + 16, ctx.R5); 
                Write32(_addr + 20, ctx.R6); 
                Write32(_addr + 24, ctx.R7); 
                Write32(_addr + 28, ctx.R14); 
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, true);
                ctx.R13 = _sp - 32;
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A08);
            // This literal-pool constant is stored as the first word at the caller's base address,
            // before base + 4 is passed on.
            ctx.R0 = 34648412U;
            // mov r6, r1
            ctx.R6 = ctx.R1;
            // str r0, [r5]
            Write32(ctx.R5, ctx.R0);
            // add r0, r5, #4
            ctx.R0 = ctx.R5 + 4;
            // str r2, [sp]
            Write32(ctx.R13, ctx.R2);
            // add r4, r3, #0
            {
                // r4 keeps the caller's r3 across the calls. Adding 0 always clears C and V and
                // sets Z only when r3 is 0. Just before this, the caller's r2 was placed at [sp]
                // for the same reason.
                uint _a = ctx.R3, _b = 0U, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // FUN_020A5B54 gets only r0 = base + 4. The base itself stays in r5 and is used again
            // if FUN_020B27A8 runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B54, true);
            ctx.R14 = 0x020B29C1;
            Recomp.PushActiveCall(0x020B29C0);
            Funcs.FUN_020A5B54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29C0)) return;

        L_020B29C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A0C);
            // r7 holds the same global-location constant used by FUN_020B2978. The word stored
            // there is read again before each call, so updates made by earlier callees are picked
            // up.
            ctx.R7 = 35289072U;
            // ldr r0, [r7]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020B29C9;
            Recomp.PushActiveCall(0x020B29C8);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29C8)) return;

        // The r0 returned by FUN_020A532C is stored at [sp + 4] and kept there until it is passed
        // to FUN_020A5334 at the end.
        L_020B29C8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B29C0, 6, true);
            // add r3, r6, #4
            {
                // r3 = caller r1 + 4. For example, r1 = 0x1000 gives 0x1004 here, and the ldmia
                // below then reads 0x1004 and 0x1008.
                uint _a = ctx.R6, _b = 4U, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R3 = _r;
            }
            // str r0, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R0);
            // ldr r0, [r7]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            // ldmia r3!, {r1, r2}
            {
                // r1 and r2 get the two consecutive words, and r3 is advanced by 8 as ldmia
                // writeback does. r3 is not read again before the pop restores it.
                uint _base = ctx.R3;
                uint _addr = _base;
                ctx.R1 = Read32(_addr + 0);
                ctx.R2 = Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R3 = _base + 8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x020B29D5;
            Recomp.PushActiveCall(0x020B29D4);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29D4)) return;

        L_020B29D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29C0, 6, true) + CPUTiming.FetchCycles(0x020B29E0, 1, true);
            // mvn r6, #0
            ctx.R6 = 0U;
            // mvn of 0 gives 0xFFFFFFFF (-1), which r6 keeps for the next three calls. No flags
            // change here.
            ctx.R6 = ~ctx.R6;
            // ldr r0, [r7]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            // ldr r1, [sp]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // add r2, r6, #0
            {
                // Adding 0 to 0xFFFFFFFF gives N = 1 with Z, C and V clear. FUN_020A4458 receives
                // r1 = the caller's r2 read back from [sp] and r2 = -1.
                uint _a = ctx.R6, _b = 0U, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R2 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B29E3;
            Recomp.PushActiveCall(0x020B29E2);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29E2)) return;

        L_020B29E2:
            // ldr r0, [r7]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29E0, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            // sub r1, r6, #1
            ctx.R1 = ctx.R6 - 1U;
            // add r2, r4, #0
            {
                // r1 was just set to 0xFFFFFFFF - 1 = 0xFFFFFFFE (-2) without touching flags, and
                // r2 gets the caller's r3 kept in r4.
                uint _a = ctx.R4, _b = 0U, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R2 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5474, true);
            ctx.R14 = 0x020B29ED;
            Recomp.PushActiveCall(0x020B29EC);
            Funcs.FUN_020A5474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29EC)) return;

        L_020B29EC:
            // cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29E0, 2, true);
            {
                uint _a = ctx.R0, _b = 0U, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // FUN_020B27A8 runs only if FUN_020A5474 returned nonzero and the caller's r3 is
            // nonzero. A zero in either case jumps straight to the final call.
            if (ctx.Z) {
                // beq 0x020b29fc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B29FC, true);
                goto L_020B29FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29E0, 2, true);
            // cmp r4, #0
            {
                uint _a = ctx.R4, _b = 0U, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z) {
                // beq 0x020b29fc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B29FC, true);
                goto L_020B29FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29E0, 4, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r1, r6, #0
            {
                // FUN_020B27A8 receives the original base address in r0 and -1 in r1, taken from
                // r6.
                uint _a = ctx.R6, _b = 0U, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
            ctx.R14 = 0x020B29FD;
            Recomp.PushActiveCall(0x020B29FC);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29FC)) return;

        // Both paths meet here, and r0 is reloaded from the constant because the skip paths left
        // it holding a status value.
        L_020B29FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B29E0, 2, true) + CPUTiming.FetchCycles(0x020B2A00, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2A0C);
            ctx.R0 = 35289072U;
            // ldr r1, [sp, #4]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4U);
            // ldr r0, [r0]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5334, true);
            ctx.R14 = 0x020B2A07;
            Recomp.PushActiveCall(0x020B2A06);
            Funcs.FUN_020A5334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2A06)) return;

        L_020B2A06:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2A00, 1, true);
            // pop {r1, r2, r3, r4, r5, r6, r7, pc}
            {
                // Slot 0 holds the entry r2 and slot 4 the FUN_020A532C result, so r1 and r2 come
                // back with those values rather than their own entry values.
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R1 = Read32(_addr + 0);
                ctx.R2 = Read32(_addr + 4);
                ctx.R3 = Read32(_addr + 8);
                ctx.R4 = Read32(_addr + 12);
                ctx.R5 = Read32(_addr + 16);
                ctx.R6 = Read32(_addr + 20);
                ctx.R7 = Read32(_addr + 24);
                uint _addr__val = Read32(_addr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 8, false);
                ctx.R13 = _sp + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(_addr__val, (_addr__val & 1) != 0);
                { uint _pc = _addr__val; 
                // A pc equal to the entry lr is a normal return. The one address that maps to the
                // internal label resumes there, other addresses inside this routine throw
                // JumpError, and external targets go through IndirectJump and then TailJump.
                if ((_pc & ~1U) != _ret_lr) {
                                if ((_pc & ~1U) == 0x020B29FC) {
                                goto L_020B29FC;
                            }
                if ((_pc & ~1U) >= 0x020B29AEU && (_pc & ~1U) <= 0x020B2A0FU) {
                                throw Recomp.JumpError("FUN_020B29AC", 0x020B2A06U, _pc);
                            }
                    uint _base_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc);
                    Recomp.TailJump(ctx, _base_lr, _ret_lr);
                }
                // CPSR bit 5 (0x20) is the Thumb flag, taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_addr__val & 1) << 5), 0xFF); }
            }
        }
    }
}

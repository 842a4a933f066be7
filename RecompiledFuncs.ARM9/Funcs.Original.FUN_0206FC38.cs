/*
 * Runs one ARM Thumb routine on the shared RecompContext, modelling its registers and stack in ctx
 * and Memory. It takes a base pointer r6 from FUN_02026998(0x1000) and repeatedly asks
 * FUN_0206F4FC for input into r6 while the result is nonzero. FUN_020258D4 converts each batch
 * into r6 + 0x800, and the routine scans that area as zero-terminated halfwords: 10, 32, 0x3000
 * and 64-prefixed pairs adjust state, and other halfwords go to FUN_0205BAA8. A signed budget in
 * r4 sets how often FUN_020249A8 runs between halfwords, and a counter word at 35250808+4 is
 * shared between setup, the restart step and teardown. Each call site is followed by a label, so a
 * pending resume, or a changed return address in the frame, can re-enter the body there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs come in r0 to r3 and in four caller stack words that the frame sees at [sp+0x50]
        /// to [sp+0x5c]. r3 to r7 are restored from the frame before returning. r0 is kept at
        /// [sp+8] and passed on to FUN_0206F570 and FUN_0206F4FC. r2 and r3 choose the teardown
        /// calls. The stack words feed FUN_0205C15C, the r7 switch, the FUN_0205C32C condition and
        /// the final repeat count.
        /// </summary>
        public static void FUN_0206FC38(RecompContext ctx)
        {
            // _entry_r14 keeps the caller's return address with the Thumb bit cleared. The
            // epilogue compares the link word it pops from the frame against this value to decide
            // between a plain return and dispatch to a label.
            Recomp.NoteEntry(0x0206FC38); uint _entry_r14 = ctx.R14 & ~1u;
            // With a resume pending, control jumps straight to the label that follows the matching
            // call site, skipping the prologue. Those labels read locals through r13, so the frame
            // built by the earlier entry must still be in place. If none of the listed addresses
            // is taken, execution falls through to the normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206FC58)) goto L_0206FC58;
                if (Recomp.TakePendingResume(0x0206FC6A)) goto L_0206FC6A;
                if (Recomp.TakePendingResume(0x0206FC70)) goto L_0206FC70;
                if (Recomp.TakePendingResume(0x0206FC7A)) goto L_0206FC7A;
                if (Recomp.TakePendingResume(0x0206FC7C)) goto L_0206FC7C;
                if (Recomp.TakePendingResume(0x0206FC80)) goto L_0206FC80;
                if (Recomp.TakePendingResume(0x0206FC90)) goto L_0206FC90;
                if (Recomp.TakePendingResume(0x0206FCA2)) goto L_0206FCA2;
                if (Recomp.TakePendingResume(0x0206FCBC)) goto L_0206FCBC;
                if (Recomp.TakePendingResume(0x0206FCC6)) goto L_0206FCC6;
                if (Recomp.TakePendingResume(0x0206FCCA)) goto L_0206FCCA;
                if (Recomp.TakePendingResume(0x0206FCD4)) goto L_0206FCD4;
                if (Recomp.TakePendingResume(0x0206FCF2)) goto L_0206FCF2;
                if (Recomp.TakePendingResume(0x0206FD06)) goto L_0206FD06;
                if (Recomp.TakePendingResume(0x0206FD0E)) goto L_0206FD0E;
                if (Recomp.TakePendingResume(0x0206FD1A)) goto L_0206FD1A;
                if (Recomp.TakePendingResume(0x0206FD20)) goto L_0206FD20;
                if (Recomp.TakePendingResume(0x0206FD28)) goto L_0206FD28;
                if (Recomp.TakePendingResume(0x0206FD3E)) goto L_0206FD3E;
                if (Recomp.TakePendingResume(0x0206FD46)) goto L_0206FD46;
                if (Recomp.TakePendingResume(0x0206FD52)) goto L_0206FD52;
                if (Recomp.TakePendingResume(0x0206FD58)) goto L_0206FD58;
                if (Recomp.TakePendingResume(0x0206FD62)) goto L_0206FD62;
                if (Recomp.TakePendingResume(0x0206FD80)) goto L_0206FD80;
                if (Recomp.TakePendingResume(0x0206FDA4)) goto L_0206FDA4;
                if (Recomp.TakePendingResume(0x0206FDB2)) goto L_0206FDB2;
                if (Recomp.TakePendingResume(0x0206FDB8)) goto L_0206FDB8;
                if (Recomp.TakePendingResume(0x0206FDCA)) goto L_0206FDCA;
                if (Recomp.TakePendingResume(0x0206FDDA)) goto L_0206FDDA;
                if (Recomp.TakePendingResume(0x0206FDE0)) goto L_0206FDE0;
                if (Recomp.TakePendingResume(0x0206FDE2)) goto L_0206FDE2;
                if (Recomp.TakePendingResume(0x0206FDE6)) goto L_0206FDE6;
                if (Recomp.TakePendingResume(0x0206FDF0)) goto L_0206FDF0;
                if (Recomp.TakePendingResume(0x0206FDF4)) goto L_0206FDF4;
                if (Recomp.TakePendingResume(0x0206FE04)) goto L_0206FE04;
                if (Recomp.TakePendingResume(0x0206FE14)) goto L_0206FE14;
                if (Recomp.TakePendingResume(0x0206FE1C)) goto L_0206FE1C;
                if (Recomp.TakePendingResume(0x0206FE2A)) goto L_0206FE2A;
                if (Recomp.TakePendingResume(0x0206FE2E)) goto L_0206FE2E;
                if (Recomp.TakePendingResume(0x0206FE30)) goto L_0206FE30;
                if (Recomp.TakePendingResume(0x0206FE36)) goto L_0206FE36;
                if (Recomp.TakePendingResume(0x0206FE3A)) goto L_0206FE3A;
                if (Recomp.TakePendingResume(0x0206FE3E)) goto L_0206FE3E;
                if (Recomp.TakePendingResume(0x0206FE40)) goto L_0206FE40;
                if (Recomp.TakePendingResume(0x0206FE4E)) goto L_0206FE4E;
                if (Recomp.TakePendingResume(0x0206FE66)) goto L_0206FE66;
                if (Recomp.TakePendingResume(0x0206FE6A)) goto L_0206FE6A;
                if (Recomp.TakePendingResume(0x0206FE70)) goto L_0206FE70;
                if (Recomp.TakePendingResume(0x0206FE84)) goto L_0206FE84;
                if (Recomp.TakePendingResume(0x0206FE8E)) goto L_0206FE8E;
                if (Recomp.TakePendingResume(0x0206FE90)) goto L_0206FE90;
                if (Recomp.TakePendingResume(0x0206FEA4)) goto L_0206FEA4;
                if (Recomp.TakePendingResume(0x0206FEAA)) goto L_0206FEAA;
            }
            // Each block first charges fetch cycles for the instructions it covers. Block starts
            // that are loop heads also record the block and call HandleEvents once Cycles reaches
            // NextEvent, so scheduler events still run during long loops.
            Scheduler.Cycles += CPUTiming.FetchCycles(34012192, 4, true) + CPUTiming.FetchCycles(34012224, 12, true);
            Recomp.NoteBlock(ctx, 0x0206FC38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FC38);
            // Pushes r3 to r7 and the link register as six words, with r3 at the lowest address,
            // forming a 24-byte save area. The 0x38-byte locals area is carved out below it next,
            // which places the caller's stack arguments at sp + 0x38 + 24 = sp+0x50.
            ctx.R13 = ctx.R13 - 24; uint _frame_sp = ctx.R13; Memory.Write32(_frame_sp, ctx.R3);
            Memory.Write32(_frame_sp + 4, ctx.R4);
            Memory.Write32(_frame_sp + 8, ctx.R5);
            Memory.Write32(_frame_sp + 12, ctx.R6);
            Memory.Write32(_frame_sp + 16, ctx.R7);
            Memory.Write32(_frame_sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_sp, 6, true);
            // Locals layout: [sp] and [sp+4] are outgoing stack arguments, and [sp+8], [sp+0xc]
            // and [sp+0x10] keep the incoming r0, r2 and r3. [sp+0x14] to [sp+0x34] hold values
            // computed below, such as the multiplier, the positions, the step, the restart flag,
            // the object and the 0x800 offset.
            ctx.R13 = ctx.R13 - 0x38; // sub sp,#0x38
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x58); // ldr r0,[sp + 0x58]
            // r5 becomes 1 << 12 = 0x1000. This is the argument to FUN_02026998, and half of it is
            // the 0x800 offset stored at [sp+0x34].
            ctx.R5 = 1;
            Memory.Write32(ctx.R13 + 0x58, ctx.R0); // str r0,[sp + 0x58]
            ctx.R0 = Loads.Word(ctx.R13 + 0x5c); // ldr r0,[sp + 0x5c]
            ctx.R5 = ctx.R5 << 12; // lsl r5,r5,#0xc
            Memory.Write32(ctx.R13 + 0x5c, ctx.R0); // str r0,[sp + 0x5c]
            ctx.R0 = ctx.R5;
            uint _t0 = ctx.R1;
            uint _t1 = 0;
            uint _t2 = _t0 + _t1;
            ctx.N = ((int)_t2) < 0; ctx.Z = _t2 == 0; ctx.C = _t2 < _t0; ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            // r4 keeps the incoming r1; when it is zero, the FUN_0206F570 and FUN_0205C6B0 step is
            // skipped.
            ctx.R4 = _t2; // add r4,r1,#0x0
            Memory.Write32(ctx.R13 + 0xc, ctx.R2);
            Memory.Write32(ctx.R13 + 0x10, ctx.R3);
            // r7 takes the second caller stack word and is tested several times. When it is zero,
            // the counter word is cleared at setup and again after the table call at 0x0206FE4E,
            // and the table call at 0x0206FCBC runs. When it is nonzero, [sp+0x1c] is scaled by
            // the counter at the start of each batch instead of taking the fixed default.
            ctx.R7 = Loads.Word(ctx.R13 + 0x54); // ldr r7,[sp + 0x54]
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            // Each call sets r14 to the next instruction address with bit 0 set, which marks a
            // Thumb return, and brackets the call with PushActiveCall and PopActiveCall. If the
            // callee leaves the runtime unwinding and TryResumeAt rejects this site, the method
            // returns at once and the rest of the body does not run.
            ctx.R14 = 0x0206FC59; Recomp.PushActiveCall(0x0206FC58); Funcs.FUN_02026998(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FC58)) return;
        L_0206FC58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012224, 4, true) + CPUTiming.FetchCycles(34012256, 1, true);
            // r6 holds FUN_02026998's result for the whole routine. It is passed to FUN_0206F4FC
            // as r1 and to FUN_020258D4 as r2. r6 + 0x800 is passed to FUN_020258D4 and
            // FUN_02025A54 and then scanned, and r6 is handed to FUN_02026CE8 before returning.
            ctx.R6 = ctx.R0;
            // 0x1000 >> 1 = 0x800 is kept at [sp+0x34] and added to r6 each time the second area
            // is needed.
            ctx.R0 = ctx.R5 >> 1; // lsr r0,r5,#0x1
            Memory.Write32(ctx.R13 + 0x34, ctx.R0); // str r0,[sp + 0x34]
            uint _t3 = ctx.R4;
            uint _t4 = 0;
            uint _t5 = _t3 - _t4;
            ctx.Z = _t5 == 0; ctx.C = _t3 >= _t4; ctx.V = (int)((_t3 ^ _t4) & (_t3 ^ _t5)) < 0;
            // Only Z is taken from this compare; a zero r4 branches past the FUN_0206F570 call and
            // the load from its result.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FC70, true); goto L_0206FC70; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012256, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8); // ldr r0,[sp + 0x8]
            uint _t6 = ctx.R4;
            uint _t7 = 0;
            uint _t8 = _t6 + _t7;
            ctx.N = ((int)_t8) < 0; ctx.Z = _t8 == 0; ctx.C = _t8 < _t6; ctx.V = (int)((_t6 ^ _t8) & (_t7 ^ _t8)) < 0;
            ctx.R1 = _t8; // add r1,r4,#0x0
            Scheduler.Cycles += CPUTiming.JumpCycles(34010480, true);
            ctx.R14 = 0x0206FC6B; Recomp.PushActiveCall(0x0206FC6A); Funcs.FUN_0206F570(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FC6A)) return;
        L_0206FC6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012256, 3, true);
            // Dereferences the pointer returned by FUN_0206F570 and passes the word it points at
            // to FUN_0205C6B0.
            ctx.R0 = Loads.Word(ctx.R0); // ldr r0,[r0 + 0x0]
            Scheduler.Cycles += CPUTiming.JumpCycles(33932976, true);
            ctx.R14 = 0x0206FC71; Recomp.PushActiveCall(0x0206FC70); Funcs.FUN_0205C6B0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FC70)) return;
        L_0206FC70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012256, 5, true);
            // FUN_0205C15C gets r0 = 1, r1 = 0 and r2 = the first caller stack word. The teardown
            // at 0x0206FE84 calls it again with all three registers zero.
            ctx.R2 = Loads.Word(ctx.R13 + 0x50); // ldr r2,[sp + 0x50]
            ctx.R0 = 1;
            uint _t9 = 0;
            ctx.N = ((int)_t9) < 0; ctx.Z = _t9 == 0; ctx.R1 = _t9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612, true);
            ctx.R14 = 0x0206FC7B; Recomp.PushActiveCall(0x0206FC7A); Funcs.FUN_0205C15C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FC7A)) return;
        L_0206FC7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012256, 1, true);
            // r4 = 2 counts the loop below, which calls FUN_020249A8 and then decrements r4. The
            // loop runs twice in all, because the test is signed greater than zero.
            uint _t10 = 2;
            ctx.N = ((int)_t10) < 0; ctx.Z = _t10 == 0; ctx.R4 = _t10;
        L_0206FC7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012256, 2, true);
            Recomp.NoteBlock(ctx, 0x0206FC7C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FC7C);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 0x0206FC81; Recomp.PushActiveCall(0x0206FC80); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FC80)) return;
        L_0206FC80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012288, 3, true);
            ctx.R4 = ctx.R4 - 1; // sub r4,r4,#0x1
            uint _t11 = ctx.R4;
            uint _t12 = 0;
            uint _t13 = _t11 - _t12;
            ctx.N = ((int)_t13) < 0; ctx.Z = _t13 == 0; ctx.C = _t11 >= _t12; ctx.V = (int)((_t11 ^ _t12) & (_t11 ^ _t13)) < 0;
            // Branches while the result is above zero as a signed value (Z clear and N equal to
            // V). With r4 = 1 after the first call it loops again; with r4 = 0 it falls through.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FC7C, true); goto L_0206FC7C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012288, 2, true);
            uint _t14 = ctx.R7;
            uint _t15 = 0;
            uint _t16 = _t14 - _t15;
            ctx.Z = _t16 == 0; ctx.C = _t14 >= _t15; ctx.V = (int)((_t14 ^ _t15) & (_t14 ^ _t16)) < 0;
            // The counter word at 35250808+4 is cleared only when r7 is zero. The same word is
            // later read as a counter, clamped, and incremented on each restart.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FC90, true); goto L_0206FC90; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012288, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012848);
            ctx.R0 = 35250808;
            ctx.R1 = 0; // mov r1,#0x0
            Memory.Write32(ctx.R0 + 0x4, ctx.R1); // str r1,[r0 + 0x4]
        L_0206FC90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012288, 8, true) + CPUTiming.FetchCycles(34012320, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012852);
            // r4 now holds a fixed address whose word at +0x24 points to an object. The object's
            // word at +0x10 is kept at [sp+0x24] as FUN_0205BAA8's r1. Its signed halfword at
            // +0x18 is kept at [sp+0x18] as the value that [sp+0x20] is reset to.
            ctx.R4 = 34741492;
            ctx.R0 = Loads.Word(ctx.R4 + 0x24); // ldr r0,[r4 + 0x24]
            ctx.R1 = Loads.Word(ctx.R0 + 0x10); // ldr r1,[r0 + 0x10]
            Memory.Write32(ctx.R13 + 0x24, ctx.R1); // str r1,[sp + 0x24]
            uint _t17 = 0x18;
            ctx.N = ((int)_t17) < 0; ctx.Z = _t17 == 0; ctx.R1 = _t17;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1); // ldrsh r1,[r0 + r1]
            Memory.Write32(ctx.R13 + 0x18, ctx.R1); // str r1,[sp + 0x18]
            Scheduler.Cycles += CPUTiming.JumpCycles(33931588, true);
            // FUN_0205C144's result goes to [sp+0x14] and acts as a multiplier: the counter times
            // this value, truncated to 16 signed bits, gives [sp+0x1c]. The same result is passed
            // to FUN_02025414 as r1.
            ctx.R14 = 0x0206FCA3; Recomp.PushActiveCall(0x0206FCA2); Funcs.FUN_0205C144(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FCA2)) return;
        L_0206FCA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012320, 8, true);
            Memory.Write32(ctx.R13 + 0x14, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x24); // ldr r0,[r4 + 0x24]
            // The word at +0x14 of that object is saved at [sp+0x30]. It is r0 for FUN_0205BAA8
            // and FUN_02025414, and it is the object whose table is used for the indirect calls.
            ctx.R0 = Loads.Word(ctx.R0 + 0x14); // ldr r0,[r0 + 0x14]
            Memory.Write32(ctx.R13 + 0x30, ctx.R0); // str r0,[sp + 0x30]
            ctx.R0 = 1;
            // [sp+0x2c] = 1 sets the restart flag, so the first halfword to reach 0x0206FD62
            // resets [sp+0x20], recomputes [sp+0x1c] and bumps the counter.
            Memory.Write32(ctx.R13 + 0x2c, ctx.R0); // str r0,[sp + 0x2c]
            uint _t18 = ctx.R7;
            uint _t19 = 0;
            uint _t20 = _t18 - _t19;
            ctx.Z = _t20 == 0; ctx.C = _t18 >= _t19; ctx.V = (int)((_t18 ^ _t19) & (_t18 ^ _t20)) < 0;
            // When r7 is nonzero, the table call is skipped.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FCBC, true); goto L_0206FCBC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012320, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x30); // ldr r0,[sp + 0x30]
            uint _t21 = 0;
            ctx.N = ((int)_t21) < 0; ctx.Z = _t21 == 0; ctx.R1 = _t21;
            // The object's first word points to a table, and the word at +0xc of that table is the
            // call target; r0 stays the object and r1 is 0. Bit 0 of the target is passed to
            // JumpCycles as the Thumb flag, and Recomp.LookupFunc resolves the address to a
            // callable.
            ctx.R2 = Loads.Word(ctx.R0); // ldr r2,[r0 + 0x0]
            ctx.R2 = Loads.Word(ctx.R2 + 0xc); // ldr r2,[r2 + 0xc]
            uint _t22 = ctx.R2;
            ctx.R14 = 0x0206FCBD;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t22, (_t22 & 1) != 0);
            ctx.R14 = 0x0206FCBD; Recomp.LookupFunc(_t22).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FCBC)) return;
        L_0206FCBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012320, 2, true) + CPUTiming.FetchCycles(34012352, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8); // ldr r0,[sp + 0x8]
            uint _t23 = ctx.R6;
            uint _t24 = 0;
            uint _t25 = _t23 + _t24;
            ctx.C = _t25 < _t23; ctx.V = (int)((_t23 ^ _t25) & (_t24 ^ _t25)) < 0;
            ctx.R1 = _t25; // add r1,r6,#0x0
            uint _t26 = 61;
            // FUN_0206F4FC is called with r0 = the incoming r0 from [sp+8], r1 = r6 and r2 = 61.
            // Its result goes to r5, and a zero result skips the main loop entirely, because
            // 0x0206FE6A goes to 0x0206FCCA only when r5 is nonzero.
            ctx.N = ((int)_t26) < 0; ctx.Z = _t26 == 0; ctx.R2 = _t26; // mov r2,#0x3d
            Scheduler.Cycles += CPUTiming.JumpCycles(34010364, true);
            ctx.R14 = 0x0206FCC7; Recomp.PushActiveCall(0x0206FCC6); Funcs.FUN_0206F4FC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FCC6)) return;
        L_0206FCC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012352, 2, true);
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true);
            goto L_0206FE6A;
        L_0206FCCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012352, 5, true);
            Recomp.NoteBlock(ctx, 0x0206FCCA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FCCA);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012852);
            // This is the top of the outer loop, entered once for each nonzero FUN_0206F4FC
            // result. r4 is cleared here as the pacing budget, and it also serves as the zero
            // index for the halfword load at 34611156 below.
            ctx.R0 = 34741492;
            uint _t27 = 0;
            ctx.N = ((int)_t27) < 0; ctx.Z = _t27 == 0; ctx.R4 = _t27;
            ctx.R0 = Loads.Word(ctx.R0 + 0x24); // ldr r0,[r0 + 0x24]
            Scheduler.Cycles += CPUTiming.JumpCycles(33707512, true);
            // FUN_020255F8 receives the object pointer found at +0x24 of the fixed block. Its
            // result is kept at [sp+0x28] as the step added to r4 after each handled halfword.
            ctx.R14 = 0x0206FCD5; Recomp.PushActiveCall(0x0206FCD4); Funcs.FUN_020255F8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FCD4)) return;
        L_0206FCD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012352, 6, true) + CPUTiming.FetchCycles(34012384, 2, true);
            Memory.Write32(ctx.R13 + 0x28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x18); // ldr r0,[sp + 0x18]
            uint _t28 = ctx.R7;
            // Z is set from r7 here. It survives the loads and stores that follow, since they
            // leave the flags alone, so the branch further down still tests r7.
            ctx.Z = _t28 == 0;
            Memory.Write32(ctx.R13 + 0x20, ctx.R0); // str r0,[sp + 0x20]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012856);
            ctx.R0 = 34611156;
            // By default, [sp+0x1c] is the signed halfword at 34611156 and [sp+0x20] restarts from
            // the value saved at [sp+0x18].
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R4); // ldrsh r0,[r4 + r0]
            Memory.Write32(ctx.R13 + 0x1c, ctx.R0); // str r0,[sp + 0x1c]
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FCF2, true); goto L_0206FCF2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012384, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012848);
            ctx.R0 = 35250808;
            ctx.R1 = Loads.Word(ctx.R0 + 0x4); // ldr r1,[r0 + 0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x14); // ldr r0,[sp + 0x14]
            // When r7 is nonzero, [sp+0x1c] is instead [sp+0x14] times the counter; for example 16
            // * 3 = 48. The shift pair keeps the low 16 bits and sign-extends them, so a product
            // of 0x18000 becomes -0x8000.
            uint _t29 = ctx.R0 * ctx.R1;
            ctx.R1 = _t29;
            ctx.R0 = ctx.R1 << 16; // lsl r0,r1,#0x10
            ctx.R0 = (uint)((int)ctx.R0 >> 16); // asr r0,r0,#0x10
            Memory.Write32(ctx.R13 + 0x1c, ctx.R0); // str r0,[sp + 0x1c]
        L_0206FCF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012384, 7, true) + CPUTiming.FetchCycles(34012416, 3, true);
            // FUN_020258D4 gets r0 = 0, r1 = r6 + 0x800, r2 = r6 and r3 = 1 << 10 = 0x400. Its
            // fifth argument is the zero word written at [sp] from r5.
            ctx.R1 = Loads.Word(ctx.R13 + 0x34); // ldr r1,[sp + 0x34]
            ctx.R3 = 1;
            ctx.R5 = 0;
            ctx.R0 = 0;
            ctx.R1 = ctx.R6 + ctx.R1; // add r1,r6,r1
            uint _t30 = ctx.R6;
            uint _t31 = 0;
            uint _t32 = _t30 + _t31;
            ctx.V = (int)((_t30 ^ _t32) & (_t31 ^ _t32)) < 0;
            ctx.R2 = _t32;
            uint _t33 = ctx.R3 << 10; // lsl r3,r3,#0xa
            // For lsl by 10, the carry is bit 22 of the operand. With r3 = 1 that bit is clear, so
            // C = 0.
            ctx.N = ((int)_t33) < 0; ctx.Z = _t33 == 0; ctx.C = ((ctx.R3 & 0x400000) != 0); ctx.R3 = _t33;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708244, true);
            ctx.R14 = 0x0206FD07; Recomp.PushActiveCall(0x0206FD06); Funcs.FUN_020258D4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FD06)) return;
        L_0206FD06:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012416, 4, true);
            // FUN_02025A54 is given r6 + 0x800, the start of the scanned halfwords, and its result
            // is compared with 61 as an unsigned value.
            ctx.R0 = Loads.Word(ctx.R13 + 0x34); // ldr r0,[sp + 0x34]
            uint _t34 = ctx.R6;
            uint _t35 = ctx.R0;
            uint _t36 = _t34 + _t35;
            ctx.N = ((int)_t36) < 0; ctx.Z = _t36 == 0; ctx.C = _t36 < _t34; ctx.V = (int)((_t34 ^ _t36) & (_t35 ^ _t36)) < 0;
            ctx.R0 = _t36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628, true);
            ctx.R14 = 0x0206FD0F; Recomp.PushActiveCall(0x0206FD0E); Funcs.FUN_02025A54(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FD0E)) return;
        L_0206FD0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012416, 2, true);
            uint _t37 = ctx.R0;
            uint _t38 = 61;
            ctx.C = _t37 >= _t38;
            // Branches when r0 < 61, unsigned. Otherwise a zero halfword is written at byte offset
            // 122 = 61 * 2 from r6 + 0x800, so the scan meets a zero after at most 61 halfwords
            // (indices 0 to 60).
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD1A, true); goto L_0206FD1A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012416, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x34); // ldr r0,[sp + 0x34]
            ctx.R0 = ctx.R6 + ctx.R0; // add r0,r6,r0
            ctx.R0 = ctx.R0 + 122; // add r0,#0x7a
            Memory.Write16(ctx.R0, (ushort)(ctx.R5));
        L_0206FD1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012416, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x34); // ldr r0,[sp + 0x34]
            // r5 becomes the scan pointer at r6 + 0x800 and moves by 2 bytes per halfword. The
            // scan enters at 0x0206FDF4, which tests for the terminating zero before anything
            // else.
            ctx.R5 = ctx.R6 + ctx.R0; // add r5,r6,r0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDF4, true);
            goto L_0206FDF4;
        L_0206FD20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012448, 4, true);
            Recomp.NoteBlock(ctx, 0x0206FD20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FD20);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 12; // lsl r0,r0,#0xc
            // Each pass here charges 0x1000 against the budget r4. If r4 stays above zero,
            // FUN_020249A8 is called and the pass repeats. For example, r4 = 0x2800 gives two
            // calls, at 0x1800 and 0x800, and the next pass reaches -0x800, which goes on to
            // handle the halfword.
            ctx.R4 = ctx.R4 - ctx.R0; // sub r4,r4,r0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDE6, true);
            goto L_0206FDE6;
        L_0206FD28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012448, 2, true);
            Recomp.NoteBlock(ctx, 0x0206FD28);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FD28);
            // Dispatches on the current halfword in r1. 64 starts a two-halfword sequence, 10 sets
            // the restart flag, and any other value goes to the handling path at 0x0206FD62.
            uint _t39 = ctx.R1 - 64;
            ctx.Z = _t39 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD58, true); goto L_0206FD58; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012448, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2); // ldrh r0,[r5 + 0x2]
            uint _t40 = ctx.R0 - 64;
            ctx.Z = _t40 == 0;
            // A 64 followed by another 64 is not treated as a sequence. Control continues with r1
            // still 64 and r5 still on the first one, so the first 64 goes to FUN_0205BAA8 like
            // any other halfword, and the second is examined with its successor on the next pass.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD58, true); goto L_0206FD58; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012448, 4, true);
            ctx.R5 = ctx.R5 + 2; // add r5,#0x2
            ctx.R0 = Loads.Halfword(ctx.R5); // ldrh r0,[r5 + 0x0]
            uint _t41 = ctx.R0 - 119;
            ctx.Z = _t41 == 0;
            // If the halfword after a 64 is not 119, both are skipped: 0x0206FDE0 advances r5 past
            // the second one and nothing reaches FUN_0205BAA8. If it is 119, a decimal count
            // starts in r0 from zero.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDE0, true); goto L_0206FDE0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012448, 2, true);
            ctx.R0 = 0; // mov r0,#0x0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD46, true);
            goto L_0206FD46;
        L_0206FD3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012448, 1, true) + CPUTiming.FetchCycles(34012480, 3, true);
            Recomp.NoteBlock(ctx, 0x0206FD3E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FD3E);
            ctx.R2 = 10; // mov r2,#0xa
            // Accumulates a base-ten value: each halfword from 0x30 to 0x39 gives r0 = r0 * 10 +
            // r1 - 48. For example, 0x31 followed by 0x32 gives 1 and then 12.
            uint _t42 = ctx.R0 * ctx.R2;
            ctx.R2 = _t42;
            ctx.R0 = ctx.R1 + ctx.R2;
            ctx.R0 = ctx.R0 - 48; // sub r0,#0x30
        L_0206FD46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012480, 4, true);
            ctx.R5 = ctx.R5 + 2; // add r5,#0x2
            // r5 advances before each read, so the first read lands past the 119. The loop stops
            // at the first halfword below 0x30 or above 0x39, using unsigned compares, and leaves
            // r5 on that halfword.
            ctx.R1 = Loads.Halfword(ctx.R5); // ldrh r1,[r5 + 0x0]
            uint _t43 = ctx.R1;
            uint _t44 = 0x30;
            ctx.C = _t43 >= _t44;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD52, true); goto L_0206FD52; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012480, 2, true);
            uint _t45 = ctx.R1;
            uint _t46 = 0x39;
            uint _t47 = _t45 - _t46;
            ctx.Z = _t47 == 0; ctx.C = _t45 >= _t46;
            // Branches while r1 <= 0x39, unsigned (C clear or Z set), that is, while the halfword
            // is still a digit.
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD3E, true); goto L_0206FD3E; }
        L_0206FD52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012480, 3, true);
            // The count is scaled by 0x1000 and added to the budget, then 0x0206FDE2 adds the step
            // without moving r5, which already sits past the digits. With a zero step and r4 at
            // -0x1000, a count of 12 leaves r4 = 0xB000 and yields eleven FUN_020249A8 calls if a
            // nonzero halfword follows. If the zero terminator follows instead, only one call
            // happens.
            ctx.R0 = ctx.R0 << 12; // lsl r0,r0,#0xc
            ctx.R4 = ctx.R4 + ctx.R0; // add r4,r4,r0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDE2, true);
            goto L_0206FDE2;
        L_0206FD58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012480, 2, true);
            // A halfword of 10 sets [sp+0x2c], so the next halfword that reaches 0x0206FD62 runs
            // the restart step. The 10 itself is consumed without a call to FUN_0205BAA8.
            uint _t48 = ctx.R1 - 10;
            ctx.Z = _t48 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD62, true); goto L_0206FD62; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012480, 2, true) + CPUTiming.FetchCycles(34012512, 1, true);
            ctx.R0 = 1; // mov r0,#0x1
            Memory.Write32(ctx.R13 + 0x2c, ctx.R0); // str r0,[sp + 0x2c]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDE0, true);
            goto L_0206FDE0;
        L_0206FD62:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012512, 3, true);
            // When the restart flag is clear, handling goes straight to the checks at 0x0206FDA4.
            ctx.R0 = Loads.Word(ctx.R13 + 0x2c); // ldr r0,[sp + 0x2c]
            uint _t49 = ctx.R0;
            ctx.Z = _t49 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDA4, true); goto L_0206FDA4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012512, 11, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0x2c, ctx.R0); // str r0,[sp + 0x2c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012856);
            ctx.R0 = 34611156;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012856);
            ctx.R2 = 34611156;
            ctx.R3 = Loads.Word(ctx.R0 + 0x4); // ldr r3,[r0 + 0x4]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012848);
            ctx.R0 = 35250808;
            // r1 becomes the smaller, by signed compare, of the counter word at 35250808+4 and the
            // word at 34611156+4. r0 keeps the counter. For a counter of 5 and a word of 4, the
            // branch is not taken and r1 = 4.
            ctx.R2 = Loads.Word(ctx.R2 + 0x4); // ldr r2,[r2 + 0x4]
            ctx.R1 = Loads.Word(ctx.R0 + 0x4); // ldr r1,[r0 + 0x4]
            ctx.R0 = Loads.Word(ctx.R0 + 0x4); // ldr r0,[r0 + 0x4]
            uint _t50 = ctx.R0;
            uint _t51 = ctx.R2;
            uint _t52 = _t50 - _t51;
            ctx.N = ((int)_t52) < 0; ctx.V = (int)((_t50 ^ _t51) & (_t50 ^ _t52)) < 0;
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD80, true); goto L_0206FD80; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012512, 1, true);
            ctx.R1 = ctx.R3;
        L_0206FD80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012544, 14, true);
            // Restart step: [sp+0x20] goes back to the value saved at [sp+0x18], and [sp+0x1c]
            // becomes [sp+0x14] times the clamped r1, truncated to 16 signed bits. With a
            // multiplier of 16 and r1 = 4, that gives 64.
            ctx.R2 = Loads.Word(ctx.R13 + 0x18); // ldr r2,[sp + 0x18]
            Memory.Write32(ctx.R13 + 0x20, ctx.R2); // str r2,[sp + 0x20]
            ctx.R2 = Loads.Word(ctx.R13 + 0x14); // ldr r2,[sp + 0x14]
            uint _t53 = ctx.R2 * ctx.R1;
            ctx.R1 = _t53;
            ctx.R1 = ctx.R1 << 16; // lsl r1,r1,#0x10
            ctx.R1 = (uint)((int)ctx.R1 >> 16); // asr r1,r1,#0x10
            Memory.Write32(ctx.R13 + 0x1c, ctx.R1); // str r1,[sp + 0x1c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012848);
            ctx.R1 = 35250808;
            ctx.R1 = Loads.Word(ctx.R1 + 0x4); // ldr r1,[r1 + 0x4]
            // The counter word is incremented. r0 still holds its old value, and the compare
            // against 3 is made before the store, which does not touch the flags. FUN_02025414
            // therefore runs only when the old counter was at least 3, signed; a counter of 5
            // qualifies.
            ctx.R2 = ctx.R1 + 1; // add r2,r1,#0x1
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012848);
            ctx.R1 = 35250808;
            uint _t54 = ctx.R0;
            uint _t55 = 3;
            uint _t56 = _t54 - _t55;
            ctx.N = ((int)_t56) < 0; ctx.Z = _t56 == 0; ctx.C = _t54 >= _t55; ctx.V = (int)((_t54 ^ _t55) & (_t54 ^ _t56)) < 0;
            Memory.Write32(ctx.R1 + 0x4, ctx.R2); // str r2,[r1 + 0x4]
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDA4, true); goto L_0206FDA4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012544, 2, true) + CPUTiming.FetchCycles(34012576, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x30); // ldr r0,[sp + 0x30]
            ctx.R1 = Loads.Word(ctx.R13 + 0x14); // ldr r1,[sp + 0x14]
            Scheduler.Cycles += CPUTiming.JumpCycles(33707028, true);
            // FUN_02025414 gets the object from [sp+0x30] as r0 and the multiplier from [sp+0x14]
            // as r1.
            ctx.R14 = 0x0206FDA5; Recomp.PushActiveCall(0x0206FDA4); Funcs.FUN_02025414(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FDA4)) return;
        L_0206FDA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012576, 3, true);
            // Reloads the halfword at r5, because r0 to r2 may have been reused by the restart
            // step. A value of 32 or 0x3000 (3 << 12) skips FUN_0205BAA8 and only moves [sp+0x20]
            // on by 6.
            ctx.R2 = Loads.Halfword(ctx.R5); // ldrh r2,[r5 + 0x0]
            uint _t57 = ctx.R2 - 32;
            ctx.Z = _t57 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDB2, true); goto L_0206FDB2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012576, 4, true);
            ctx.R0 = 3; // mov r0,#0x3
            ctx.R0 = ctx.R0 << 12; // lsl r0,r0,#0xc
            uint _t58 = ctx.R2;
            uint _t59 = ctx.R0;
            uint _t60 = _t58 - _t59;
            ctx.Z = _t60 == 0; ctx.C = _t58 >= _t59; ctx.V = (int)((_t58 ^ _t59) & (_t58 ^ _t60)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDB8, true); goto L_0206FDB8; }
        L_0206FDB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012576, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20); // ldr r0,[sp + 0x20]
            // For example, [sp+0x20] = 100 becomes 106, and 0x0206FDDA then truncates it to 16
            // signed bits.
            ctx.R0 = ctx.R0 + 6; // add r0,#0x6
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDDA, true);
            goto L_0206FDDA;
        L_0206FDB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012576, 4, true) + CPUTiming.FetchCycles(34012608, 5, true);
            // FUN_0205BAA8 receives r0 = the object at [sp+0x30], r1 = [sp+0x24], r2 = the
            // halfword and r3 = [sp+0x20]. On the stack it gets [sp] = [sp+0x1c] and [sp+4] = 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x1c); // ldr r0,[sp + 0x1c]
            ctx.R1 = Loads.Word(ctx.R13 + 0x24); // ldr r1,[sp + 0x24]
            Memory.Write32(ctx.R13, ctx.R0); // str r0,[sp + 0x0]
            uint _t61 = 1;
            ctx.N = ((int)_t61) < 0; ctx.Z = _t61 == 0; ctx.R0 = _t61;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0); // str r0,[sp + 0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x30); // ldr r0,[sp + 0x30]
            ctx.R3 = Loads.Word(ctx.R13 + 0x20); // ldr r3,[sp + 0x20]
            Scheduler.Cycles += CPUTiming.JumpCycles(33929896, true);
            ctx.R14 = 0x0206FDCB; Recomp.PushActiveCall(0x0206FDCA); Funcs.FUN_0205BAA8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FDCA)) return;
        L_0206FDCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012608, 8, true);
            ctx.R2 = Loads.Word(ctx.R13 + 0x30); // ldr r2,[sp + 0x30]
            ctx.R1 = 28;
            // The advance is the returned r0 plus the signed byte at +28 of the object, truncated
            // to 16 signed bits and then added to [sp+0x20]. With [sp+0x20] = 10, r0 = 8 and a
            // byte of 0xFF (-1), the new value is 17.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1); // ldrsb r1,[r2 + r1]
            ctx.R0 = ctx.R1 + ctx.R0; // add r0,r1,r0
            ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
            ctx.R1 = (uint)((int)ctx.R0 >> 16); // asr r1,r0,#0x10
            ctx.R0 = Loads.Word(ctx.R13 + 0x20); // ldr r0,[sp + 0x20]
            ctx.R0 = ctx.R0 + ctx.R1; // add r0,r0,r1
        L_0206FDDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012608, 3, true);
            // Keeps [sp+0x20] within signed 16 bits; a sum of 0x8005 is stored as -0x7FFB.
            ctx.R0 = ctx.R0 << 16; // lsl r0,r0,#0x10
            ctx.R0 = (uint)((int)ctx.R0 >> 16); // asr r0,r0,#0x10
            Memory.Write32(ctx.R13 + 0x20, ctx.R0); // str r0,[sp + 0x20]
        L_0206FDE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 1, true);
            // Steps past the handled halfword. The digit path enters below this point, at
            // 0x0206FDE2, because its loop has already moved r5.
            ctx.R5 = ctx.R5 + 2; // add r5,#0x2
        L_0206FDE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x28); // ldr r0,[sp + 0x28]
            // Every handled halfword adds the step from [sp+0x28] to the budget. Starting from 0
            // with a step of 0x800, the first pass drops r4 to -0x1000, and the adds then give
            // -0x800, 0 and 0x800. The third halfword therefore triggers a FUN_020249A8 call, and
            // after that a call follows every second halfword.
            ctx.R4 = ctx.R4 + ctx.R0; // add r4,r4,r0
        L_0206FDE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 2, true);
            uint _t62 = ctx.R4;
            uint _t63 = 0;
            uint _t64 = _t62 - _t63;
            ctx.N = ((int)_t64) < 0; ctx.Z = _t64 == 0; ctx.C = _t62 >= _t63; ctx.V = (int)((_t62 ^ _t63) & (_t62 ^ _t64)) < 0;
            // Branches when r4 > 0, signed: FUN_020249A8 is called, and 0x0206FDF4 checks the
            // string again. Otherwise the halfword at r5 is read; a nonzero one is handled at
            // 0x0206FD28, and a zero one falls through to that same call.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FDF0, true); goto L_0206FDF0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R5); // ldrh r1,[r5 + 0x0]
            uint _t65 = ctx.R1;
            uint _t66 = 0;
            uint _t67 = _t65 - _t66;
            ctx.N = ((int)_t67) < 0; ctx.Z = _t67 == 0; ctx.C = _t65 >= _t66; ctx.V = (int)((_t65 ^ _t66) & (_t65 ^ _t67)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD28, true); goto L_0206FD28; }
        L_0206FDF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 0x0206FDF5; Recomp.PushActiveCall(0x0206FDF4); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FDF4)) return;
        L_0206FDF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 3, true);
            // A nonzero halfword goes back to the budget step at 0x0206FD20. A zero ends this
            // batch, and FUN_0206F4FC is called again with the same r0, r1 = r6 and r2 = 61.
            ctx.R0 = Loads.Halfword(ctx.R5); // ldrh r0,[r5 + 0x0]
            uint _t68 = ctx.R0;
            ctx.Z = _t68 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FD20, true); goto L_0206FD20; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012640, 3, true) + CPUTiming.FetchCycles(34012672, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8); // ldr r0,[sp + 0x8]
            uint _t69 = ctx.R6;
            uint _t70 = 0;
            uint _t71 = _t69 + _t70;
            ctx.C = _t71 < _t69; ctx.V = (int)((_t69 ^ _t71) & (_t70 ^ _t71)) < 0;
            ctx.R1 = _t71; // add r1,r6,#0x0
            uint _t72 = 61;
            ctx.N = ((int)_t72) < 0; ctx.Z = _t72 == 0; ctx.R2 = _t72; // mov r2,#0x3d
            Scheduler.Cycles += CPUTiming.JumpCycles(34010364, true);
            ctx.R14 = 0x0206FE05; Recomp.PushActiveCall(0x0206FE04); Funcs.FUN_0206F4FC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE04)) return;
        L_0206FE04:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012672, 2, true);
            uint _t73 = ctx.R0;
            uint _t74 = 0;
            uint _t75 = _t73 + _t74;
            ctx.Z = _t75 == 0; ctx.C = _t75 < _t73; ctx.V = (int)((_t73 ^ _t75) & (_t74 ^ _t75)) < 0;
            ctx.R5 = _t75; // add r5,r0,#0x0
            // r5 takes the new FUN_0206F4FC result, which later decides at 0x0206FE6A whether the
            // outer loop runs again. FUN_0205C32C(1, 1) is called when the result is nonzero, or
            // when it is zero while [sp+0x58] is nonzero and [sp+0x5c] is zero; in every other
            // case it is skipped.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE14, true); goto L_0206FE14; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012672, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x58); // ldr r0,[sp + 0x58]
            uint _t76 = ctx.R0;
            ctx.Z = _t76 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE1C, true); goto L_0206FE1C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012672, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x5c); // ldr r0,[sp + 0x5c]
            uint _t77 = ctx.R0;
            uint _t78 = 0;
            uint _t79 = _t77 - _t78;
            ctx.Z = _t79 == 0; ctx.C = _t77 >= _t78; ctx.V = (int)((_t77 ^ _t78) & (_t77 ^ _t79)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE1C, true); goto L_0206FE1C; }
        L_0206FE14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012672, 4, true);
            ctx.R0 = 1; // mov r0,#0x1
            uint _t80 = 1;
            ctx.N = ((int)_t80) < 0; ctx.Z = _t80 == 0; ctx.R1 = _t80;
            Scheduler.Cycles += CPUTiming.JumpCycles(33932076, true);
            ctx.R14 = 0x0206FE1D; Recomp.PushActiveCall(0x0206FE1C); Funcs.FUN_0205C32C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE1C)) return;
        L_0206FE1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012672, 2, true) + CPUTiming.FetchCycles(34012704, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x5c); // ldr r0,[sp + 0x5c]
            uint _t81 = ctx.R0;
            ctx.Z = _t81 == 0;
            // [sp+0x5c] acts as a signed repeat count. A positive n calls FUN_020249A8 n times. A
            // negative -n calls it at most n times, stopping early once the halfword at 34771354
            // is nonzero. Zero goes to 0x0206FE4E instead.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE4E, true); goto L_0206FE4E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 3, true);
            ctx.R4 = ctx.R0;
            uint _t82 = ctx.R0;
            uint _t83 = 0;
            uint _t84 = _t82 - _t83;
            ctx.N = ((int)_t84) < 0; ctx.Z = _t84 == 0; ctx.V = (int)((_t82 ^ _t83) & (_t82 ^ _t84)) < 0;
            // Branches when r4 <= 0, signed; a positive count enters its loop at the test at
            // 0x0206FE30.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE36, true); goto L_0206FE36; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE30, true);
            goto L_0206FE30;
        L_0206FE2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 2, true);
            Recomp.NoteBlock(ctx, 0x0206FE2A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FE2A);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 0x0206FE2F; Recomp.PushActiveCall(0x0206FE2E); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE2E)) return;
        L_0206FE2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 1, true);
            // Counts down to zero; a count of 3 gives calls while r4 is 3, 2 and 1.
            ctx.R4 = ctx.R4 - 1; // sub r4,r4,#0x1
        L_0206FE30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 2, true);
            uint _t85 = ctx.R4;
            uint _t86 = 0;
            uint _t87 = _t85 - _t86;
            ctx.N = ((int)_t87) < 0; ctx.Z = _t87 == 0; ctx.C = _t85 >= _t86; ctx.V = (int)((_t85 ^ _t86) & (_t85 ^ _t87)) < 0;
            // Any nonzero r4 loops again. The loop is entered only with a positive count, so it
            // ends at zero.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE2A, true); goto L_0206FE2A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true);
            goto L_0206FE6A;
        L_0206FE36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 1, true);
            // Branches when N equals V. Coming from 0x0206FE1C, where zero has already been
            // excluded, only a negative count falls through to the loop at 0x0206FE40.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true); goto L_0206FE6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE40, true);
            goto L_0206FE40;
        L_0206FE3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 2, true);
            Recomp.NoteBlock(ctx, 0x0206FE3A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206FE3A);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 0x0206FE3F; Recomp.PushActiveCall(0x0206FE3E); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE3E)) return;
        L_0206FE3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012704, 1, true);
            // Moves a negative r4 up toward zero; a count of -3 allows calls at -3, -2 and -1.
            ctx.R4 = ctx.R4 + 1; // add r4,r4,#0x1
        L_0206FE40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012736, 2, true);
            uint _t88 = ctx.R4;
            ctx.Z = _t88 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true); goto L_0206FE6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012736, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012860);
            ctx.R0 = 34771354;
            // Ends the loop as soon as the halfword at 34771354 is nonzero. Otherwise FUN_020249A8
            // is called and r4 moves one step toward zero.
            ctx.R0 = Loads.Halfword(ctx.R0); // ldrh r0,[r0 + 0x0]
            uint _t89 = ctx.R0;
            uint _t90 = 0;
            uint _t91 = _t89 - _t90;
            ctx.N = ((int)_t91) < 0; ctx.Z = _t91 == 0; ctx.C = _t89 >= _t90; ctx.V = (int)((_t89 ^ _t90) & (_t89 ^ _t91)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE3A, true); goto L_0206FE3A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012736, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true);
            goto L_0206FE6A;
        L_0206FE4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012736, 2, true);
            uint _t92 = ctx.R5;
            ctx.Z = _t92 == 0;
            // Without a repeat count and with r5 nonzero, [sp+0x2c] is set, so the next batch
            // begins with the restart step. If r7 is also zero, the table call at +0xc is made on
            // the object with r1 = 0, and the counter word is then set to 0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true); goto L_0206FE6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012736, 4, true);
            ctx.R0 = 1; // mov r0,#0x1
            Memory.Write32(ctx.R13 + 0x2c, ctx.R0); // str r0,[sp + 0x2c]
            uint _t93 = ctx.R7;
            uint _t94 = 0;
            uint _t95 = _t93 - _t94;
            ctx.Z = _t95 == 0; ctx.C = _t93 >= _t94; ctx.V = (int)((_t93 ^ _t94) & (_t93 ^ _t95)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE6A, true); goto L_0206FE6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012736, 3, true) + CPUTiming.FetchCycles(34012768, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x30); // ldr r0,[sp + 0x30]
            ctx.R1 = 0; // mov r1,#0x0
            ctx.R2 = Loads.Word(ctx.R0); // ldr r2,[r0 + 0x0]
            uint _t96 = 0;
            // r4 = 0 is set before the table call and is the value stored into the counter word
            // after it.
            ctx.N = ((int)_t96) < 0; ctx.Z = _t96 == 0; ctx.R4 = _t96;
            ctx.R2 = Loads.Word(ctx.R2 + 0xc); // ldr r2,[r2 + 0xc]
            uint _t97 = ctx.R2;
            ctx.R14 = 0x0206FE67;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t97, (_t97 & 1) != 0);
            ctx.R14 = 0x0206FE67; Recomp.LookupFunc(_t97).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE66)) return;
        L_0206FE66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012768, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012848);
            ctx.R0 = 35250808;
            Memory.Write32(ctx.R0 + 0x4, ctx.R4); // str r4,[r0 + 0x4]
        L_0206FE6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012768, 2, true);
            uint _t98 = ctx.R5;
            uint _t99 = 0;
            uint _t100 = _t98 - _t99;
            ctx.Z = _t100 == 0; ctx.C = _t98 >= _t99; ctx.V = (int)((_t98 ^ _t99) & (_t98 ^ _t100)) < 0;
            // A nonzero r5 means FUN_0206F4FC returned more, so the outer loop restarts at
            // 0x0206FCCA with a cleared budget; zero ends the processing.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE70, true); goto L_0206FE70; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012768, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FCCA, true);
            goto L_0206FCCA;
        L_0206FE70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012768, 3, true);
            // Teardown is chosen by the incoming r2, then r3. A nonzero r2 makes the table call
            // and then FUN_0205C15C(0, 0, 0), and r3 is not checked. Otherwise a nonzero r3 makes
            // only the table call. When both are zero, neither runs.
            ctx.R0 = Loads.Word(ctx.R13 + 0xc); // ldr r0,[sp + 0xc]
            uint _t101 = ctx.R0;
            uint _t102 = 0;
            uint _t103 = _t101 - _t102;
            ctx.Z = _t103 == 0; ctx.C = _t101 >= _t102; ctx.V = (int)((_t101 ^ _t102) & (_t101 ^ _t103)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FE90, true); goto L_0206FE90; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012768, 5, true) + CPUTiming.FetchCycles(34012800, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012852);
            ctx.R0 = 34741492;
            uint _t104 = 0;
            ctx.N = ((int)_t104) < 0; ctx.Z = _t104 == 0; ctx.R1 = _t104;
            // The object is reloaded through the same chain used for [sp+0x30], namely the word at
            // +0x24 of the fixed block and then that object's word at +0x14, and its table entry
            // at +0xc is called with r1 = 0.
            ctx.R0 = Loads.Word(ctx.R0 + 0x24); // ldr r0,[r0 + 0x24]
            ctx.R0 = Loads.Word(ctx.R0 + 0x14); // ldr r0,[r0 + 0x14]
            ctx.R2 = Loads.Word(ctx.R0); // ldr r2,[r0 + 0x0]
            ctx.R2 = Loads.Word(ctx.R2 + 0xc); // ldr r2,[r2 + 0xc]
            uint _t105 = ctx.R2;
            ctx.R14 = 0x0206FE85;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t105, (_t105 & 1) != 0);
            ctx.R14 = 0x0206FE85; Recomp.LookupFunc(_t105).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE84)) return;
        L_0206FE84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012800, 5, true);
            // FUN_0205C15C gets zero in r0, r1 and r2, unlike the setup call, which passed r0 = 1
            // and a stack word.
            ctx.R0 = 0;
            ctx.R1 = 0;
            uint _t106 = 0;
            ctx.N = ((int)_t106) < 0; ctx.Z = _t106 == 0; ctx.R2 = _t106;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931612, true);
            ctx.R14 = 0x0206FE8F; Recomp.PushActiveCall(0x0206FE8E); Funcs.FUN_0205C15C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FE8E)) return;
        L_0206FE8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FEA4, true);
            goto L_0206FEA4;
        L_0206FE90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012800, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10); // ldr r0,[sp + 0x10]
            uint _t107 = ctx.R0;
            uint _t108 = 0;
            uint _t109 = _t107 - _t108;
            ctx.Z = _t109 == 0; ctx.C = _t107 >= _t108; ctx.V = (int)((_t107 ^ _t108) & (_t107 ^ _t109)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FEA4, true); goto L_0206FEA4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34012800, 5, true) + CPUTiming.FetchCycles(34012832, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34012852);
            ctx.R0 = 34741492;
            uint _t110 = 0;
            ctx.N = ((int)_t110) < 0; ctx.Z = _t110 == 0; ctx.R1 = _t110;
            ctx.R0 = Loads.Word(ctx.R0 + 0x24); // ldr r0,[r0 + 0x24]
            ctx.R0 = Loads.Word(ctx.R0 + 0x14); // ldr r0,[r0 + 0x14]
            ctx.R2 = Loads.Word(ctx.R0); // ldr r2,[r0 + 0x0]
            ctx.R2 = Loads.Word(ctx.R2 + 0xc); // ldr r2,[r2 + 0xc]
            uint _t111 = ctx.R2;
            ctx.R14 = 0x0206FEA5;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t111, (_t111 & 1) != 0);
            ctx.R14 = 0x0206FEA5; Recomp.LookupFunc(_t111).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FEA4)) return;
        L_0206FEA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34012832, 3, true);
            uint _t112 = ctx.R6;
            uint _t113 = 0;
            uint _t114 = _t112 + _t113;
            ctx.N = ((int)_t114) < 0; ctx.Z = _t114 == 0; ctx.C = _t114 < _t112; ctx.V = (int)((_t112 ^ _t114) & (_t113 ^ _t114)) < 0;
            ctx.R0 = _t114; // add r0,r6,#0x0
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            // FUN_02026CE8 receives r6, the pointer FUN_02026998 returned, on each path that
            // reaches the end without unwinding.
            ctx.R14 = 0x0206FEAB; Recomp.PushActiveCall(0x0206FEAA); Funcs.FUN_02026CE8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206FEAA)) return;
        L_0206FEAA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34012832, 2, true);
            // The epilogue mirrors the prologue. It drops the 0x38 bytes of locals, reloads r3 to
            // r7 and the return address from the six-word save area, and moves r13 past that area.
            ctx.R13 = ctx.R13 + 56; // add sp,#0x38
            uint _polr_mem = ctx.R13; uint _polr_sp = _polr_mem;
            ctx.R3 = Memory.Read32(_polr_sp);
            ctx.R4 = Memory.Read32(_polr_sp + 4);
            ctx.R5 = Memory.Read32(_polr_sp + 8);
            ctx.R6 = Memory.Read32(_polr_sp + 12);
            ctx.R7 = Memory.Read32(_polr_sp + 16);
            uint _polr_lr = Memory.Read32(_polr_sp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_polr_sp, 6, false);
            ctx.R13 = _polr_mem + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_polr_lr, (_polr_lr & 1u) != 0);
            // A popped return address that differs from the one seen on entry is not a plain
            // return. If it matches one of this method's labels, control jumps there with the
            // registers and r13 as just restored.
            if ((_polr_lr & ~1u) != _entry_r14) {
                uint _polr_target = _polr_lr & ~1u;
                // Fast-path: inline switch for observed indirect jump targets.
                if (_polr_target <= 0x0206FDDAu) {
                    if (_polr_target <= 0x0206FD28u) {
                        if (_polr_target <= 0x0206FCBCu) {
                            if (_polr_target <= 0x0206FC7Cu) {
                                switch (_polr_target) {
                                    case 0x0206FC70u: goto L_0206FC70;
                                    case 0x0206FC7Cu: goto L_0206FC7C;
                                }
                            } else {
                                switch (_polr_target) {
                                    case 0x0206FC90u: goto L_0206FC90;
                                    case 0x0206FCBCu: goto L_0206FCBC;
                                }
                            }
                        } else if (_polr_target <= 0x0206FCF2u) {
                            switch (_polr_target) {
                                case 0x0206FCCAu: goto L_0206FCCA;
                                case 0x0206FCF2u: goto L_0206FCF2;
                            }
                        } else {
                            switch (_polr_target) {
                                case 0x0206FD1Au: goto L_0206FD1A;
                                case 0x0206FD20u: goto L_0206FD20;
                                case 0x0206FD28u: goto L_0206FD28;
                            }
                        }
                    } else if (_polr_target <= 0x0206FD62u) {
                        if (_polr_target <= 0x0206FD46u) {
                            switch (_polr_target) {
                                case 0x0206FD3Eu: goto L_0206FD3E;
                                case 0x0206FD46u: goto L_0206FD46;
                            }
                        } else {
                            switch (_polr_target) {
                                case 0x0206FD52u: goto L_0206FD52;
                                case 0x0206FD58u: goto L_0206FD58;
                                case 0x0206FD62u: goto L_0206FD62;
                            }
                        }
                    } else if (_polr_target <= 0x0206FDA4u) {
                        switch (_polr_target) {
                            case 0x0206FD80u: goto L_0206FD80;
                            case 0x0206FDA4u: goto L_0206FDA4;
                        }
                    } else {
                        switch (_polr_target) {
                            case 0x0206FDB2u: goto L_0206FDB2;
                            case 0x0206FDB8u: goto L_0206FDB8;
                            case 0x0206FDDAu: goto L_0206FDDA;
                        }
                    }
                } else if (_polr_target <= 0x0206FE30u) {
                    if (_polr_target <= 0x0206FDF0u) {
                        if (_polr_target <= 0x0206FDE2u) {
                            switch (_polr_target) {
                                case 0x0206FDE0u: goto L_0206FDE0;
                                case 0x0206FDE2u: goto L_0206FDE2;
                            }
                        } else {
                            switch (_polr_target) {
                                case 0x0206FDE6u: goto L_0206FDE6;
                                case 0x0206FDF0u: goto L_0206FDF0;
                            }
                        }
                    } else if (_polr_target <= 0x0206FE14u) {
                        switch (_polr_target) {
                            case 0x0206FDF4u: goto L_0206FDF4;
                            case 0x0206FE14u: goto L_0206FE14;
                        }
                    } else {
                        switch (_polr_target) {
                            case 0x0206FE1Cu: goto L_0206FE1C;
                            case 0x0206FE2Au: goto L_0206FE2A;
                            case 0x0206FE30u: goto L_0206FE30;
                        }
                    }
                } else if (_polr_target <= 0x0206FE66u) {
                    if (_polr_target <= 0x0206FE3Au) {
                        switch (_polr_target) {
                            case 0x0206FE36u: goto L_0206FE36;
                            case 0x0206FE3Au: goto L_0206FE3A;
                        }
                    } else {
                        switch (_polr_target) {
                            case 0x0206FE40u: goto L_0206FE40;
                            case 0x0206FE4Eu: goto L_0206FE4E;
                            case 0x0206FE66u: goto L_0206FE66;
                        }
                    }
                } else if (_polr_target <= 0x0206FE70u) {
                    switch (_polr_target) {
                        case 0x0206FE6Au: goto L_0206FE6A;
                        case 0x0206FE70u: goto L_0206FE70;
                    }
                } else {
                    switch (_polr_target) {
                        case 0x0206FE84u: goto L_0206FE84;
                        case 0x0206FE90u: goto L_0206FE90;
                        case 0x0206FEA4u: goto L_0206FEA4;
                    }
                }
                // Any other target in the 646 bytes from 0x0206FC3A to 0x0206FEBF would land where
                // this method has no label, so it raises JumpError. Targets outside that range go
                // to runtime dispatch.
                if (_polr_target - 0x0206FC3Au < 646) {
                    throw Recomp.JumpError("FUN_0206FC38", 34012844, _polr_lr);
                }
                // Unknown target: emit indirect jump for runtime dispatch
                uint _ind_r14 = ctx.R14;
                // IndirectJump receives the popped address with its Thumb bit. TailJump then gets
                // the r14 captured before that call together with the return address seen on
                // entry.
                Recomp.IndirectJump(ctx, _polr_lr);
                Recomp.TailJump(ctx, _ind_r14, _entry_r14);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is copied from bit 0 of the return address
            // as a bx does.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfu | ((_polr_lr & 1u) << 5), 0xff); // bx r14
        }
    }
}

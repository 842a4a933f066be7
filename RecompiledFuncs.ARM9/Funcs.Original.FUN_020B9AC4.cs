/*
 * Runs a Thumb routine that keeps its r0 argument in r4 and works through the words it points to.
 * First it writes the constant 0x0210BA44 to the word at r4 and calls FUN_020CFC74 with the word
 * at r4+16. If that word, read again after the call, is non-zero, it calls FUN_020BB87C with it
 * and clears the word. Next it calls FUN_020261C4 with 0x02195B58. A loop then runs five times,
 * calling FUN_020D08F4 with r4 and the counter, followed by FUN_020D0038. The routine ends with
 * calls to FUN_020CF3B4 and FUN_0205799C, both on r4, and returns r4 in r0. Nine labelled call
 * sites let an unwinding run resume where it stopped.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        // expect 020B9AC4
        public static void FUN_020B9AC4(RecompContext ctx)
        {
            // 34314948 is 0x020B9AC4, matching the expect comment and the lower bound of the
            // epilogue range check.
            Recomp.NoteEntry(34314948u);
            uint _returnAddr = ctx.R14 & ~1u;
            // Each pending resume is matched against one of nine call sites, and the method jumps
            // to the label after it. Resuming at L4, L5 or L6 continues the loop, so the counter
            // must already be in r5.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34314962u)) goto L0;
                if (Recomp.TakePendingResume(34314972u)) goto L1;
                if (Recomp.TakePendingResume(34314976u)) goto L2;
                if (Recomp.TakePendingResume(34314982u)) goto L3;
                if (Recomp.TakePendingResume(34314984u)) goto L4;
                if (Recomp.TakePendingResume(34314992u)) goto L5;
                if (Recomp.TakePendingResume(34314996u)) goto L6;
                if (Recomp.TakePendingResume(34315008u)) goto L7;
                if (Recomp.TakePendingResume(34315014u)) goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34314944u, 7, true);
            Recomp.NoteBlock(ctx, 34314948u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34314948u);
            }
            // PUSH {r3, r4, r5, lr}
            {
                // Pushes r3, r4, r5 and lr, lowest register at the lowest address, then lowers sp
                // by 16.
                uint _sp = (uint)(ctx.R13);
                uint _base = (uint)(_sp - 16u);
                Memory.Write32(_base, (uint)(ctx.R3));
                Memory.Write32((uint)(_base + 4u), (uint)(ctx.R4));
                Memory.Write32((uint)(_base + 8u), (uint)(ctx.R5));
                Memory.Write32((uint)(_base + 12u), (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_base, 4, true);
                ctx.R13 = (uint)(_sp - 16u);
            }
            // ADDS r4, r0, 0
            {
                // r4 holds the incoming argument for the whole routine. Every later call receives
                // it again through r0 or works on memory it addresses.
                uint _a = (uint)(ctx.R0);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34315020u);
            // LDR r0, =0210BA44
            ctx.R0 = 34650692u;
            // STR r0, [r4]
            Memory.Write32((uint)(ctx.R4), (uint)(ctx.R0));
            // LDR r0, [r4, 16]
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 16u));
            // r0 carries the word loaded from r4+16 as the argument to FUN_020CFC74.
            Scheduler.Cycles += CPUTiming.JumpCycles(34405492u, true);
            // BL FUN_020CFC74
            ctx.R14 = 34314963u;
            Recomp.PushActiveCall(34314962u);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314962u)) return;
            // The word at r4+16 is read again after the call instead of reusing r0, so the test
            // below uses whatever that word holds now.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314944u, 3, true);
            // LDR r0, [r4, 16]
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 16u));
            // CMP r0, 0
            {
                // CMP against zero sets Z only when the word is 0, and C is always true. BEQ reads
                // only Z.
                uint _left = (uint)(ctx.R0);
                uint _right = (uint)(0u);
                uint _result = (uint)(_left - _right);
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _left >= _right;
                ctx.V = (int)((_left ^ _right) & (_left ^ _result)) < 0;
            }
            // BEQ 020B9AE0
            if (ctx.Z)
            {
                // A zero word at r4+16 skips both the FUN_020BB87C call and the store that clears
                // it.
                Scheduler.Cycles += CPUTiming.JumpCycles(34314976u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34314944u, 2, true);
            // r0 still holds the non-zero word from r4+16, because CMP does not write registers,
            // so that word is the argument to FUN_020BB87C.
            Scheduler.Cycles += CPUTiming.JumpCycles(34322556u, true);
            // BL FUN_020BB87C
            ctx.R14 = 34314973u;
            Recomp.PushActiveCall(34314972u);
            Funcs.FUN_020BB87C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314972u)) return;
            // MOVS 0 sets Z true and N false. The zero is then stored at r4+16, so a later pass
            // finds the word cleared.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314944u, 2, true);
            // MOVS r0, 0
            {
                uint _value = (uint)(0u);
                ctx.N = (int)(_value) < 0;
                ctx.Z = _value == 0;
                ctx.R0 = (uint)(_value);
            }
            // STR r0, [r4, 16]
            Memory.Write32((uint)(ctx.R4 + 16u), (uint)(ctx.R0));
            // L2 is reached from the BEQ branch, from the fall-through path, from a resume and
            // from the epilogue switch.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314976u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34315024u);
            // LDR r0, =02195B58
            ctx.R0 = 35216216u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710532u, true);
            // BL FUN_020261C4
            ctx.R14 = 34314983u;
            Recomp.PushActiveCall(34314982u);
            Funcs.FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314982u)) return;
            // r5 becomes the loop counter; it is set to 0 outside the loop head, so re-entering at
            // L4 keeps its current value.
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314976u, 1, true);
            // MOVS r5, 0
            ctx.R5 = 0u;
            // The loop head is its own block, so events are checked and NoteBlock is recorded on
            // every pass.
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314976u, 4, true);
            Recomp.NoteBlock(ctx, 34314984u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34314984u);
            }
            // MOV r0, r4
            ctx.R0 = ctx.R4;
            // ADDS r1, r5, 0
            {
                // The arguments are r0 = r4 and r1 = the counter, which takes the values 0 to 4
                // across the passes.
                uint _a = (uint)(ctx.R5);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34408692u, true);
            // BL FUN_020D08F4
            ctx.R14 = 34314993u;
            Recomp.PushActiveCall(34314992u);
            Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314992u)) return;
            // r0 is not reloaded here, so FUN_020D0038 receives whatever r0 FUN_020D08F4 returned.
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314976u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34406456u, true);
            // BL FUN_020D0038
            ctx.R14 = 34314997u;
            Recomp.PushActiveCall(34314996u);
            Funcs.FUN_020D0038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314996u)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314976u, 3, true);
            // ADDS r5, r5, 1
            {
                // This block updates only r5. The flags that the loop test needs come from the CMP
                // below.
                uint _a = (uint)(ctx.R5);
                uint _b = (uint)(1u);
                uint _r = (uint)(_a + _b);
                ctx.R5 = (uint)(_r);
            }
            // CMP r5, 5
            {
                // Only N and V are computed, which is the pair BLT reads; Z and C keep their older
                // values.
                uint _left = (uint)(ctx.R5);
                uint _right = (uint)(5u);
                uint _result = (uint)(_left - _right);
                ctx.N = (int)(_result) < 0;
                ctx.V = (int)((_left ^ _right) & (_left ^ _result)) < 0;
            }
            // BLT 020B9AE8
            if (ctx.N != ctx.V)
            {
                // BLT is taken while N differs from V, that is, while r5 is below 5 as a signed
                // value. For r5 = 4, 4 - 5 is negative, so N is true and V false, and the loop
                // runs again. For r5 = 5 the result is 0, so both are false and the loop exits.
                // That gives five passes in total.
                Scheduler.Cycles += CPUTiming.JumpCycles(34314984u, true);
                goto L4;
            }
            // After the loop, r0 is reset to the saved argument for FUN_020CF3B4.
            Scheduler.Cycles += CPUTiming.FetchCycles(34314976u, 3, true);
            // ADDS r0, r4, 0
            {
                uint _a = (uint)(ctx.R4);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34403252u, true);
            // BL FUN_020CF3B4
            ctx.R14 = 34315009u;
            Recomp.PushActiveCall(34315008u);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34315008u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34315008u, 3, true);
            // ADDS r0, r4, 0
            {
                // r0 is reloaded from r4 because FUN_020CF3B4 may have changed it; FUN_0205799C
                // gets the original argument.
                uint _a = (uint)(ctx.R4);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            // BL FUN_0205799C
            ctx.R14 = 34315015u;
            Recomp.PushActiveCall(34315014u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34315014u)) return;
            L8:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34315008u, 2, true);
            // ADDS r0, r4, 0
            {
                uint _a = (uint)(ctx.R4);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = (uint)(_r);
            }
            // POP {r3, r4, r5, pc}
            {
                // Restores r3, r4 and r5 and reads the saved return address, then raises sp by 16
                // to its value on entry.
                uint _sp = (uint)(ctx.R13);
                uint _base = _sp;
                ctx.R3 = Memory.Read32((uint)_base);
                ctx.R4 = Memory.Read32((uint)(_base + 4u));
                ctx.R5 = Memory.Read32((uint)(_base + 8u));
                uint _new_pc = (uint)Memory.Read32((uint)(_base + 12u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_base, 4, false);
                ctx.R13 = (uint)(_sp + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc, (_new_pc & 1u) != 0);
                if ((_new_pc & ~1u) != _returnAddr)
                {
                    // A popped pc that lands on one of the two labelled branch targets, 0x020B9AE0
                    // (L2) or 0x020B9AE8 (L4), resumes inside this method instead of jumping
                    // elsewhere.
                    switch ((_new_pc & ~1u))
                    {
                        case 0x020B9AE0u:
                        {
                            goto L2;
                        }
                        case 0x020B9AE8u:
                        {
                            goto L4;
                        }
                        default:
                        {
                            // Any other address from 0x020B9AC5 through 0x020B9B12 has no label,
                            // so JumpError is raised, reporting 0x020B9B08.
                            if ((_new_pc & ~1u) > 0x020B9AC4u && (_new_pc & ~1u) <= 0x020B9B12u)
                                throw Recomp.JumpError("FUN_020B9AC4", 0x020B9B08u, _new_pc);
                            break;
                        }
                    }
                    // r14 is captured before IndirectJump runs and is passed with the caller's
                    // return address to TailJump.
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _new_pc);
                    Recomp.TailJump(ctx, _lr, _returnAddr);
                }
                // The Thumb bit in CPSR is set from bit 0 of the popped pc on the direct-return
                // path.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(_new_pc & 1u) << 5), 0xFF);
            }
        }
    }
}

/*
 * Runs one ARM9 Thumb routine on a RecompContext, with R4 pointing at a record: the signed byte at
 * +20 picks a direction, the word at +8 is a running value, +24 is a step and +28 and +32 are
 * limit inputs. The value is stepped up or down, and a bound is built from one limit word through
 * FUN_020182C8, then FUN_02018F44 or FUN_02019174, then FUN_020189D8. If the value has passed that
 * bound, a new bound is built from the other limit word and stored at +8. OV2_FUN_02282ECC then
 * gets the record pointer. Blocks add their cost to Scheduler.Cycles, and each call site doubles
 * as a resume point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;

#pragma warning disable CS0219
namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs
{
    public static partial class Original
    {
        /* 0x2282de0: push {r4,lr} */
        public static void OV2_FUN_02282DE0(RecompContext ctx)
        {
            // Called before the resume check, so it runs on fresh calls and on resumed entries
            // alike.
            NoteEntry(0x2282de0);
            // The caller's return address is kept here with bit 0 cleared because R14 is
            // overwritten before each nested call; the epilogue compares the popped return address
            // with it to choose between a plain return and a dispatch.
            uint returnAddr = ctx.R14 & ~1U;
            // On a resumed entry, control jumps straight to the call-return point or branch target
            // that TakePendingResume accepts and skips the prologue and its push. The checks run
            // in address order and the first accepted one wins; if none is accepted, execution
            // falls through to a normal entry.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2282e00)) goto resume_2282e00;
                if (TakePendingResume(0x2282e0a)) goto resume_2282e0a;
                if (TakePendingResume(0x2282e0c)) goto L0x2282e0c;
                if (TakePendingResume(0x2282e12)) goto resume_2282e12;
                if (TakePendingResume(0x2282e1a)) goto L0x2282e1a;
                if (TakePendingResume(0x2282e1e)) goto resume_2282e1e;
                if (TakePendingResume(0x2282e24)) goto L0x2282e24;
                if (TakePendingResume(0x2282e28)) goto L0x2282e28;
                if (TakePendingResume(0x2282e3a)) goto resume_2282e3a;
                if (TakePendingResume(0x2282e44)) goto resume_2282e44;
                if (TakePendingResume(0x2282e46)) goto L0x2282e46;
                if (TakePendingResume(0x2282e4c)) goto resume_2282e4c;
                if (TakePendingResume(0x2282e54)) goto L0x2282e54;
                if (TakePendingResume(0x2282e58)) goto resume_2282e58;
                if (TakePendingResume(0x2282e60)) goto L0x2282e60;
                if (TakePendingResume(0x2282e62)) goto L0x2282e62;
                if (TakePendingResume(0x2282e7a)) goto resume_2282e7a;
                if (TakePendingResume(0x2282e84)) goto resume_2282e84;
                if (TakePendingResume(0x2282e86)) goto L0x2282e86;
                if (TakePendingResume(0x2282e8c)) goto resume_2282e8c;
                if (TakePendingResume(0x2282e94)) goto L0x2282e94;
                if (TakePendingResume(0x2282e96)) goto L0x2282e96;
                if (TakePendingResume(0x2282ea2)) goto resume_2282ea2;
                if (TakePendingResume(0x2282eac)) goto resume_2282eac;
                if (TakePendingResume(0x2282eae)) goto L0x2282eae;
                if (TakePendingResume(0x2282eb4)) goto resume_2282eb4;
                if (TakePendingResume(0x2282ebc)) goto L0x2282ebc;
                if (TakePendingResume(0x2282ec0)) goto resume_2282ec0;
                if (TakePendingResume(0x2282ec2)) goto L0x2282ec2;
                if (TakePendingResume(0x2282ec8)) goto resume_2282ec8;
            }
            // The cost of the first block is charged before the event check, so an event that
            // falls due inside this block is serviced before the push.
            Scheduler.Cycles += FetchCycles(0x2282de0, 7, true);
            NoteBlock(ctx, 0x2282de0);
            // Pending scheduler events are serviced at block entry once the cycle count reaches
            // NextEvent; the same check is repeated at L0x2282e24.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2282de0);
            {
                // Pushes R4 and the link register, with R4 at the lower address, to match the pop
                // at the end; the result of SequentialSaving is subtracted from the cycle count
                // for the two-word store.
                uint r13 = ctx.R13;
                uint r13_1 = r13 - 8;
                Memory.Write32(r13_1, ctx.R4);
                Memory.Write32(r13_1+4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_1, 2, true);
            }
            // SP itself is lowered only after both stores, which used the local copy r13_1.
            ctx.R13 -= 8;
            // R4 keeps the record pointer for the whole routine because R0 and R1 are reused as
            // arguments and results of each call.
            ctx.R4 = ctx.R0;
            ctx.R0 = 20;
            // Only zero versus nonzero matters for this signed byte: zero takes the subtract path
            // at L0x2282e28, and nonzero stays on the add path. R1 picks up the current value at
            // +8 for either path.
            ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R1 = Word(ctx.R4 + 8);
            {
                uint op1 = ctx.R0;
                ctx.Z = op1 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2282e28, true);
                goto L0x2282e28;
            }
            Scheduler.Cycles += FetchCycles(0x2282de0, 6, true);
            // Add path: the value at +8 becomes value plus step with 32-bit wraparound, for
            // example 100 + 30 stores 130.
            ctx.R0 = Word(ctx.R4 + 24);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            // The sign of the word at +28 selects how the bound is built: a positive value goes
            // through FUN_02018F44 below, and zero or a negative value goes through FUN_02019174
            // at L0x2282e0c.
            ctx.R0 = Word(ctx.R4 + 28);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            // Z set or N differing from V is a signed less-than-or-equal test against 0, so 0 and
            // 0xFFFFFFFF (-1) both branch and 1 falls through.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2282e0c, true);
                goto L0x2282e0c;
            }
            Scheduler.Cycles += FetchCycles(0x2282de0, 3, true);
            {
                // Shift left by 12 with flags, for example 3 becomes 0x3000; C takes bit 20, the
                // last bit shifted out.
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            // R14 gets the next instruction's address with bit 0 set, so the callee returns in
            // Thumb state. PushActiveCall and PopActiveCall bracket the call with its call-site
            // address.
            ctx.R14 = 0x2282e01;
            PushActiveCall(0x2282e00);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            // If the callee leaves the context unwinding, this method returns as well, unless
            // TryResumeAt accepts this call site; in that case execution continues at the label
            // below.
            if (IsUnwinding && !TryResumeAt(0x2282e00)) return;
            resume_2282e00:
            Scheduler.Cycles += FetchCycles(0x2282e00, 5, true);
            {
                // The callee's result moves to R1 as the second argument, and R0 becomes 63 << 24
                // = 0x3F000000 as the first.
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 + op2;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R1 = res;
            }
            ctx.R0 = 63;
            {
                uint result = ctx.R0 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2018f44, false);
            ctx.R14 = 0x2282e0b;
            PushActiveCall(0x2282e0a);
            ARM9.Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e0a)) return;
            resume_2282e0a:
            Scheduler.Cycles += FetchCycles(0x2282e00, 1, true);
            // Both add-path branches join at L0x2282e1a, where FUN_020189D8 takes the R0 left by
            // the previous call.
            Scheduler.Cycles += JumpCycles(0x2282e1a, true);
            goto L0x2282e1a;
            L0x2282e0c:
            Scheduler.Cycles += FetchCycles(0x2282e00, 3, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282e13;
            PushActiveCall(0x2282e12);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e12)) return;
            resume_2282e12:
            Scheduler.Cycles += FetchCycles(0x2282e00, 4, true);
            // Here the result of FUN_020182C8 stays in R0 and 0x3F000000 goes in R1, the reverse
            // of the argument order used for FUN_02018F44.
            ctx.R1 = 63;
            {
                uint result = ctx.R1 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x100) != 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2019174, false);
            ctx.R14 = 0x2282e1b;
            PushActiveCall(0x2282e1a);
            ARM9.Funcs.FUN_02019174(ctx);
            PopActiveCall();
            // L0x2282e1a is both this call's return point and the join target of the FUN_02018F44
            // branch, so resuming here also runs FUN_020189D8.
            if (IsUnwinding && !TryResumeAt(0x2282e1a)) return;
            L0x2282e1a:
            Scheduler.Cycles += FetchCycles(0x2282e00, 2, true);
            Scheduler.Cycles += JumpCycles(0x20189d8, false);
            ctx.R14 = 0x2282e1f;
            PushActiveCall(0x2282e1e);
            ARM9.Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e1e)) return;
            resume_2282e1e:
            Scheduler.Cycles += FetchCycles(0x2282e00, 1, true) + FetchCycles(0x2282e20, 2, true);
            // The value just written is reloaded and compared with the bound in R0. Signed
            // less-than-or-equal means it is still in bound and leads to R0 = 0. For example, a
            // value of 130 against a bound of 128 falls into L0x2282e24 and sets R0 = 1.
            ctx.R1 = Word(ctx.R4 + 8);
            {
                uint op1 = ctx.R1;
                uint op2 = ctx.R0;
                uint res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2282e60, true);
                goto L0x2282e60;
            }
            // The bound was crossed. This block is also reached by a backward jump from the
            // subtract path, which is why it repeats the event check.
            L0x2282e24:
            Scheduler.Cycles += FetchCycles(0x2282e20, 2, true);
            NoteBlock(ctx, 0x2282e24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2282e24);
            ctx.R0 = 1;
            Scheduler.Cycles += JumpCycles(0x2282e62, true);
            goto L0x2282e62;
            // Subtract path: the value at +8 becomes value minus step, wrapping below zero in 32
            // bits, for example 10 - 30 stores 0xFFFFFFEC. The word at +32 then picks the bound
            // construction, as +28 does on the add path.
            L0x2282e28:
            Scheduler.Cycles += FetchCycles(0x2282e20, 6, true);
            ctx.R0 = Word(ctx.R4 + 24);
            ctx.R0 = ctx.R1 - ctx.R0;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 32);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2282e46, true);
                goto L0x2282e46;
            }
            Scheduler.Cycles += FetchCycles(0x2282e20, 3, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282e3b;
            PushActiveCall(0x2282e3a);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e3a)) return;
            resume_2282e3a:
            Scheduler.Cycles += FetchCycles(0x2282e20, 3, true) + FetchCycles(0x2282e40, 2, true);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 + op2;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R1 = res;
            }
            ctx.R0 = 63;
            {
                uint result = ctx.R0 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2018f44, false);
            ctx.R14 = 0x2282e45;
            PushActiveCall(0x2282e44);
            ARM9.Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e44)) return;
            resume_2282e44:
            Scheduler.Cycles += FetchCycles(0x2282e40, 1, true);
            // Joins the other subtract-path branch at L0x2282e54.
            Scheduler.Cycles += JumpCycles(0x2282e54, true);
            goto L0x2282e54;
            L0x2282e46:
            Scheduler.Cycles += FetchCycles(0x2282e40, 3, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282e4d;
            PushActiveCall(0x2282e4c);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e4c)) return;
            resume_2282e4c:
            Scheduler.Cycles += FetchCycles(0x2282e40, 4, true);
            ctx.R1 = 63;
            {
                uint result = ctx.R1 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x100) != 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2019174, false);
            ctx.R14 = 0x2282e55;
            PushActiveCall(0x2282e54);
            ARM9.Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e54)) return;
            L0x2282e54:
            Scheduler.Cycles += FetchCycles(0x2282e40, 2, true);
            Scheduler.Cycles += JumpCycles(0x20189d8, false);
            ctx.R14 = 0x2282e59;
            PushActiveCall(0x2282e58);
            ARM9.Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e58)) return;
            resume_2282e58:
            Scheduler.Cycles += FetchCycles(0x2282e40, 3, true);
            // Signed greater-than-or-equal means the value is still in bound and falls through to
            // L0x2282e60 with R0 = 0. A smaller value goes back to L0x2282e24 and sets R0 = 1, for
            // example -5 against a bound of 0.
            ctx.R1 = Word(ctx.R4 + 8);
            {
                uint op1 = ctx.R1;
                uint op2 = ctx.R0;
                uint res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                // The taken branch lands on L0x2282e60, which directly follows, so no goto is
                // needed.
                Scheduler.Cycles += JumpCycles(0x2282e60, true);
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x2282e40, 1, true);
                Scheduler.Cycles += JumpCycles(0x2282e24, true);
                goto L0x2282e24;
            }
            // From here R0 is a crossed-bound flag: 0 means in bound and 1 means crossed.
            L0x2282e60:
            Scheduler.Cycles += FetchCycles(0x2282e60, 1, true);
            ctx.R0 = 0;
            L0x2282e62:
            Scheduler.Cycles += FetchCycles(0x2282e60, 2, true);
            {
                uint op1 = ctx.R0;
                ctx.Z = op1 == 0;
            }
            // In bound: the reset is skipped and the value at +8 keeps the stepped result.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2282ec2, true);
                goto L0x2282ec2;
            }
            Scheduler.Cycles += FetchCycles(0x2282e60, 4, true);
            ctx.R0 = 20;
            // The direction byte is read again because R0 was overwritten. The reset uses the
            // limit word not used by the check: +32 when the byte is nonzero and +28 when it is
            // zero.
            ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R4 + ctx.R0);
            {
                uint op1 = ctx.R0;
                ctx.Z = op1 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x2282e96, true);
                goto L0x2282e96;
            }
            Scheduler.Cycles += FetchCycles(0x2282e60, 3, true);
            // Nonzero byte: the bound is rebuilt from +32 with the same positive versus
            // non-positive split and call chain as the checks above.
            ctx.R0 = Word(ctx.R4 + 32);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2282e86, true);
                goto L0x2282e86;
            }
            Scheduler.Cycles += FetchCycles(0x2282e60, 3, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282e7b;
            PushActiveCall(0x2282e7a);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e7a)) return;
            resume_2282e7a:
            Scheduler.Cycles += FetchCycles(0x2282e60, 3, true) + FetchCycles(0x2282e80, 2, true);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 + op2;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R1 = res;
            }
            ctx.R0 = 63;
            {
                uint result = ctx.R0 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2018f44, false);
            ctx.R14 = 0x2282e85;
            PushActiveCall(0x2282e84);
            ARM9.Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e84)) return;
            resume_2282e84:
            Scheduler.Cycles += FetchCycles(0x2282e80, 1, true);
            Scheduler.Cycles += JumpCycles(0x2282e94, true);
            // The FUN_02018F44 branch skips the FUN_02019174 call and then joins the +28 reset at
            // L0x2282ebc.
            goto L0x2282e94;
            L0x2282e86:
            Scheduler.Cycles += FetchCycles(0x2282e80, 3, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282e8d;
            PushActiveCall(0x2282e8c);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e8c)) return;
            resume_2282e8c:
            Scheduler.Cycles += FetchCycles(0x2282e80, 4, true);
            ctx.R1 = 63;
            {
                uint result = ctx.R1 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x100) != 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2019174, false);
            ctx.R14 = 0x2282e95;
            PushActiveCall(0x2282e94);
            ARM9.Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282e94)) return;
            L0x2282e94:
            Scheduler.Cycles += FetchCycles(0x2282e80, 1, true);
            Scheduler.Cycles += JumpCycles(0x2282ebc, true);
            // Both nonzero-byte branches skip the +28 block and go to the shared FUN_020189D8
            // call.
            goto L0x2282ebc;
            L0x2282e96:
            Scheduler.Cycles += FetchCycles(0x2282e80, 3, true);
            // Zero byte: the bound is rebuilt from +28 and passes through the same positive versus
            // non-positive split.
            ctx.R0 = Word(ctx.R4 + 28);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 - op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x2282eae, true);
                goto L0x2282eae;
            }
            Scheduler.Cycles += FetchCycles(0x2282e80, 2, true) + FetchCycles(0x2282ea0, 1, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282ea3;
            PushActiveCall(0x2282ea2);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282ea2)) return;
            resume_2282ea2:
            Scheduler.Cycles += FetchCycles(0x2282ea0, 5, true);
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint res = op1 + op2;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R1 = res;
            }
            ctx.R0 = 63;
            {
                uint result = ctx.R0 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2018f44, false);
            ctx.R14 = 0x2282ead;
            PushActiveCall(0x2282eac);
            ARM9.Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282eac)) return;
            resume_2282eac:
            Scheduler.Cycles += FetchCycles(0x2282ea0, 1, true);
            Scheduler.Cycles += JumpCycles(0x2282ebc, true);
            goto L0x2282ebc;
            L0x2282eae:
            Scheduler.Cycles += FetchCycles(0x2282ea0, 3, true);
            {
                uint result = ctx.R0 << 12;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x100000) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x20182c8, false);
            ctx.R14 = 0x2282eb5;
            PushActiveCall(0x2282eb4);
            ARM9.Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282eb4)) return;
            resume_2282eb4:
            Scheduler.Cycles += FetchCycles(0x2282ea0, 4, true);
            ctx.R1 = 63;
            {
                uint result = ctx.R1 << 24;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R1 & 0x100) != 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += JumpCycles(0x2019174, false);
            ctx.R14 = 0x2282ebd;
            PushActiveCall(0x2282ebc);
            ARM9.Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282ebc)) return;
            // Both reset chains end here; FUN_020189D8 produces the final bound that replaces the
            // crossed value.
            L0x2282ebc:
            Scheduler.Cycles += FetchCycles(0x2282ea0, 2, true);
            Scheduler.Cycles += JumpCycles(0x20189d8, false);
            ctx.R14 = 0x2282ec1;
            PushActiveCall(0x2282ec0);
            ARM9.Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282ec0)) return;
            resume_2282ec0:
            Scheduler.Cycles += FetchCycles(0x2282ec0, 1, true);
            // Reached only when the bound was crossed; the in-bound path jumps past this store to
            // L0x2282ec2, so +8 is then left as stepped.
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            L0x2282ec2:
            Scheduler.Cycles += FetchCycles(0x2282ec0, 3, true);
            {
                // R0 = R4 + 0 passes the record pointer to OV2_FUN_02282ECC on both the in-bound
                // and reset paths; the flags follow ADD rules with a zero operand.
                uint op1 = ctx.R4;
                uint op2 = 0;
                uint res = op1 + op2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < op1;
                ctx.V = (int)((op1 ^ res) & (op2 ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += JumpCycles(0x2282ecc, true);
            ctx.R14 = 0x2282ec9;
            PushActiveCall(0x2282ec8);
            ARM9.Funcs.OV2_FUN_02282ECC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2282ec8)) return;
            resume_2282ec8:
            Scheduler.Cycles += 1 + FetchCycles(0x2282ec0, 1, true);
            {
                // Pops R4 and the return address pushed in the prologue, then raises SP by 8 to
                // undo the push.
                uint spBase = ctx.R13;
                uint addr = spBase;
                ctx.R4 = Memory.Read32(addr);
                uint val = Memory.Read32(addr + 4);
                Scheduler.Cycles -= SequentialSaving(addr, 2, false);
                ctx.R13 = spBase + 8;
                Scheduler.Cycles += JumpCycles(val, (val & 1) != 0);
                // When the popped address, with bit 0 cleared, differs from the address saved at
                // entry, local labels are jumped to directly. Any other address inside this
                // routine is rejected with JumpError, and addresses outside it go through
                // IndirectJump and TailJump.
                if ((val & ~1U) != returnAddr)
                {
                    switch (val & ~1U)
                    {
                        case 0x2282e0c: goto L0x2282e0c;
                        case 0x2282e1a: goto L0x2282e1a;
                        case 0x2282e24: goto L0x2282e24;
                        case 0x2282e28: goto L0x2282e28;
                        case 0x2282e46: goto L0x2282e46;
                        case 0x2282e54: goto L0x2282e54;
                        case 0x2282e60: goto L0x2282e60;
                        case 0x2282e62: goto L0x2282e62;
                        case 0x2282e86: goto L0x2282e86;
                        case 0x2282e94: goto L0x2282e94;
                        case 0x2282e96: goto L0x2282e96;
                        case 0x2282eae: goto L0x2282eae;
                        case 0x2282ebc: goto L0x2282ebc;
                        case 0x2282ec2: goto L0x2282ec2;
                    }
                    // The range starts two bytes past the entry, so a jump back to 0x2282de0
                    // itself is not rejected here and goes through IndirectJump instead.
                    if ((val & ~1U) >= 0x2282de2 && (val & ~1U) < 0x2282ecc) throw JumpError("OV2_FUN_02282DE0", 0x2282ec8, val);
                    // R14 is read before IndirectJump runs, so TailJump receives the link value
                    // from before the jump together with the entry return address.
                    var ctx_R14 = ctx.R14;
                    IndirectJump(ctx, val);
                    TailJump(ctx, ctx_R14, returnAddr);
                }
                // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address before
                // returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (val & 1) << 5, 0xFF);
                return;
            }
        }
    }

}

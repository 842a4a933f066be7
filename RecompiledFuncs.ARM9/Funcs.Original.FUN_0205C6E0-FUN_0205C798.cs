/*
 * Two recompiled ARM routines that act on a shared RecompContext (guest registers, flags, CPSR)
 * and on emulated memory, adding estimated costs to the global Cycles counter as they run.
 * FUN_0205C6E0 takes one argument in R0 and passes it to FUN_0205C0EC. That result, the argument
 * and a halfword in guest memory then pick one of three paths, which work on a pointer read from
 * 0x219e1ec plus 0x90. One path calls FUN_0205C798, and its R0 result is added into the word at
 * +0x20 of that pointer. Each call is bracketed so an unwind can leave the routine and a later
 * re-entry can resume just after the call. Both functions end by popping the saved return address
 * and then either return, jump to a label inside themselves, or pass control to
 * Recomp.IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Ram = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The value left in R0 depends on the exit path: 0 when FUN_0205C0EC returns 0, 8 on the
        /// path that clears a flag bit, and otherwise whatever the last callee left in R0.
        /// </summary>
        public static void FUN_0205C6E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205c6e0);
            // Bit 0 (the Thumb bit) is cleared so that each epilogue can compare its popped return
            // address with this value and tell a plain return from a jump elsewhere.
            uint saved_lr = ctx.R14 & ~(uint)1u;
            // On re-entry after an unwind, control jumps straight to the stored label and skips
            // the prologue, so the registers pushed on the first pass stay where the epilogues
            // expect them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205c6ec)) goto l_0x0205c6ec;
                if (Recomp.TakePendingResume(0x0205c70c)) goto l_0x0205c70c;
                if (Recomp.TakePendingResume(0x0205c716)) goto l_0x0205c716;
                if (Recomp.TakePendingResume(0x0205c720)) goto l_0x0205c720;
                if (Recomp.TakePendingResume(0x0205c730)) goto l_0x0205c730;
                if (Recomp.TakePendingResume(0x0205c738)) goto l_0x0205c738;
                if (Recomp.TakePendingResume(0x0205c73e)) goto l_0x0205c73e;
                if (Recomp.TakePendingResume(0x0205c74e)) goto l_0x0205c74e;
                if (Recomp.TakePendingResume(0x0205c75c)) goto l_0x0205c75c;
                if (Recomp.TakePendingResume(0x0205c75e)) goto l_0x0205c75e;
                if (Recomp.TakePendingResume(0x0205c76a)) goto l_0x0205c76a;
                if (Recomp.TakePendingResume(0x0205c772)) goto l_0x0205c772;
                if (Recomp.TakePendingResume(0x0205c77a)) goto l_0x0205c77a;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c6e0, 6, true);
            Recomp.NoteBlock(ctx, 0x0205c6e0);
            // Pending scheduler events are handled once at block entry, before any guest state
            // changes.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205c6e0);
            uint r13_0 = ctx.R13;
            // Emulates push {r4, r5, r6, lr}: R4, R5 and R6 go to SP-16, SP-12 and SP-8, and R14
            // goes to SP-4. All three epilogues read back these same offsets.
            uint r13_1 = r13_0 - 0x10;
            Ram.Write32(r13_1, ctx.R4);
            Ram.Write32(r13_1 + 4, ctx.R5);
            Ram.Write32(r13_1 + 8, ctx.R6);
            Ram.Write32(r13_1 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
            ctx.R13 = r13_0 - 0x10;
            // The argument is moved to R5 so that it survives the call below.
            ctx.R5 = ctx.R0;
            ctx.R0 = (uint)0x3;
            {
                // Adding 0 copies the argument into R1 and sets the flags, so the call gets R0 = 3
                // and R1 = the argument.
                uint r5 = ctx.R5;
                uint imm = (uint)0x0;
                uint r0 = r5 + imm;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.C = r0 < r5;
                ctx.V = ((r5 ^ r0) & (imm ^ r0)) >> 31 != 0;
                ctx.R1 = r0;
            }
            Cycles += CPUTiming.JumpCycles(0x0205c0ec, true);
            // The return address is 0x0205c6ec with bit 0 set, which marks Thumb state for the
            // callee's return.
            ctx.R14 = 0x0205c6ed;
            // The same address is used by PushActiveCall, TryResumeAt and the resume table at the
            // top.
            Recomp.PushActiveCall(0x0205c6ec);
            Funcs.FUN_0205C0EC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, this routine returns at once and
            // passes the unwind to its own caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c6ec)) return;
            l_0x0205c6ec:
            Cycles += CPUTiming.FetchCycles(0x0205c6e0, 2, true);
            {
                uint r0 = ctx.R0;
                uint imm = (uint)0x0;
                uint cmp = r0 - imm;
                ctx.N = (int)cmp < 0;
                ctx.Z = cmp == 0;
                ctx.C = r0 >= imm;
                ctx.V = ((r0 ^ imm) & (r0 ^ cmp)) >> 31 != 0;
            }
            // A zero result skips all the work and goes to the shared epilogue, so the caller also
            // sees R0 = 0.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205c77a, true);
                goto l_0x0205c77a;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c6e0, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c77c);
            // R4 holds the word at 0x219e1ec plus 0x90 for the rest of the routine, and every
            // later helper receives it.
            ctx.R0 = (uint)0x219e1ec;
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R4 + 0x90;
            {
                uint r5 = ctx.R5;
                uint imm = (uint)0x0;
                uint cmp = r5 - imm;
                ctx.N = (int)cmp < 0;
                ctx.Z = cmp == 0;
                ctx.C = r5 >= imm;
                ctx.V = ((r5 ^ imm) & (r5 ^ cmp)) >> 31 != 0;
            }
            // A zero argument takes the l_0x0205c76a path instead of the main one.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205c76a, true);
                goto l_0x0205c76a;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c6e0, 3, true) + CPUTiming.FetchCycles(0x0205c700, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c780);
            ctx.R0 = (uint)0x219c238;
            // The halfword read here is at 0x219c238 + 0x10 = 0x219c248, the same address that is
            // later passed as R1 to FUN_0205C798.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x10);
            {
                uint r0 = ctx.R0;
                uint imm = (uint)0x0;
                uint cmp = r0 - imm;
                // N is not updated because the next flag-setting block overwrites it before
                // anything reads it.
                ctx.Z = cmp == 0;
                ctx.C = r0 >= imm;
                ctx.V = ((r0 ^ imm) & (r0 ^ cmp)) >> 31 != 0;
            }
            // A zero halfword goes to l_0x0205c75e, which only clears one bit and returns.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205c75e, true);
                goto l_0x0205c75e;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c700, 5, true);
            {
                uint r4 = ctx.R4;
                uint imm = (uint)0x0;
                uint r0 = r4 + imm;
                ctx.C = r0 < r4;
                ctx.V = ((r4 ^ r0) & (imm ^ r0)) >> 31 != 0;
                ctx.R0 = r0;
            }
            // R6 is set to 0 and stays 0, so it later supplies both the R1 and the R2 arguments of
            // FUN_020247D8.
            ctx.R1 = (uint)0x0;
            {
                uint r6 = (uint)0x0;
                ctx.N = (int)r6 < 0;
                ctx.Z = r6 == 0;
                ctx.R6 = r6;
            }
            Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x0205c70d;
            Recomp.PushActiveCall(0x0205c70c);
            // FUN_0206A638 is called on R4 with R1 = 0 here and with R1 = 1 after the word at
            // +0x20 has been updated.
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c70c)) return;
            l_0x0205c70c:
            Cycles += CPUTiming.FetchCycles(0x0205c700, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c784);
            ctx.R0 = (uint)0x20e4690;
            {
                uint r4 = ctx.R4;
                uint imm = (uint)0x0;
                uint r1 = r4 + imm;
                ctx.C = r1 < r4;
                ctx.V = ((r4 ^ r1) & (imm ^ r1)) >> 31 != 0;
                ctx.R1 = r1;
            }
            {
                uint r2 = (uint)0x30;
                ctx.N = (int)r2 < 0;
                ctx.Z = r2 == 0;
                ctx.R2 = r2;
            }
            // A fixed 2 cycles is charged for this branch instead of a JumpCycles lookup. The call
            // passes R0 = 0x20e4690, R1 = R4 and R2 = 0x30.
            Cycles += 2;
            ctx.R14 = 0x0205c717;
            Recomp.PushActiveCall(0x0205c716);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c716)) return;
            l_0x0205c716:
            Cycles += CPUTiming.FetchCycles(0x0205c700, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c788);
            ctx.R0 = (uint)0x2121cf4;
            Cycles += CPUTiming.ReadWordCycles(0x0205c78c);
            ctx.R1 = (uint)0x219c248;
            // R0 becomes the word at 0x2121cf4 + 0x20 = 0x2121d14, and R1 is the 0x219c248 address
            // checked above.
            ctx.R0 = Loads.Word(ctx.R0 + 0x20);
            Cycles += CPUTiming.JumpCycles(0x0205c798, true);
            ctx.R14 = 0x0205c721;
            Recomp.PushActiveCall(0x0205c720);
            Funcs.FUN_0205C798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c720)) return;
            l_0x0205c720:
            Cycles += CPUTiming.FetchCycles(0x0205c720, 8, true);
            // The R0 result of FUN_0205C798 is added to the word at R4+0x20, wrapping modulo 2^32.
            // For example, 0xFFFFFFFF plus 2 stores 1.
            ctx.R1 = Loads.Word(ctx.R4 + 0x20);
            // R5 = 1 is held for the second word stored after FUN_02026E04.
            ctx.R5 = (uint)0x1;
            {
                uint r1 = ctx.R1;
                uint r0 = ctx.R0;
                uint r2 = r1 + r0;
                ctx.R0 = r2;
            }
            Ram.Write32(ctx.R4 + 0x20, ctx.R0);
            {
                uint r4 = ctx.R4;
                uint imm = (uint)0x0;
                uint r0 = r4 + imm;
                ctx.C = r0 < r4;
                ctx.V = ((r4 ^ r0) & (imm ^ r0)) >> 31 != 0;
                ctx.R0 = r0;
            }
            {
                uint r1 = (uint)0x1;
                ctx.N = (int)r1 < 0;
                ctx.Z = r1 == 0;
                ctx.R1 = r1;
            }
            Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x0205c731;
            Recomp.PushActiveCall(0x0205c730);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c730)) return;
            l_0x0205c730:
            Cycles += CPUTiming.FetchCycles(0x0205c720, 4, true);
            // 1 - 0x19 gives 0xFFFFFFE8, which is -24 as a signed value. The flags become N = 1
            // and C = 0 because 1 < 25.
            ctx.R0 = (uint)0x1;
            {
                uint r0 = ctx.R0;
                uint imm = (uint)0x19;
                uint r1 = r0 - imm;
                ctx.N = (int)r1 < 0;
                ctx.Z = r1 == 0;
                ctx.C = r0 >= imm;
                ctx.V = ((r0 ^ imm) & (r0 ^ r1)) >> 31 != 0;
                ctx.R0 = r1;
            }
            Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x0205c739;
            Recomp.PushActiveCall(0x0205c738);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c738)) return;
            l_0x0205c738:
            Cycles += CPUTiming.FetchCycles(0x0205c720, 3, true);
            {
                uint r0 = ctx.R0;
                uint imm = (uint)0x0;
                // The result of FUN_02026998 is kept in R4 and is also FUN_02026E04's argument.
                uint r4 = r0 + imm;
                ctx.N = (int)r4 < 0;
                ctx.Z = r4 == 0;
                ctx.C = r4 < r0;
                ctx.V = ((r0 ^ r4) & (imm ^ r4)) >> 31 != 0;
                ctx.R4 = r4;
            }
            Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x0205c73f;
            Recomp.PushActiveCall(0x0205c73e);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c73e)) return;
            l_0x0205c73e:
            Cycles += CPUTiming.FetchCycles(0x0205c720, 1, true) + CPUTiming.FetchCycles(0x0205c740, 4, true);
            ctx.R1 = (uint)0x18;
            // 0x18 and 1 (from R5) are written to the first two words at the address that
            // FUN_02026E04 returned. R4 is tested only after these stores.
            Ram.Write32(ctx.R0, ctx.R1);
            Ram.Write32(ctx.R0 + 4, ctx.R5);
            {
                uint r4 = ctx.R4;
                uint imm = (uint)0x0;
                uint r1 = r4 - imm;
                ctx.N = (int)r1 < 0;
                ctx.Z = r1 == 0;
                ctx.C = r4 >= imm;
                ctx.V = ((r4 ^ imm) & (r4 ^ r1)) >> 31 != 0;
            }
            // If FUN_02026998 returned 0, the routine goes to the final epilogue and skips the
            // last two calls.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205c77a, true);
                goto l_0x0205c77a;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c740, 3, true);
            {
                uint r4 = ctx.R4;
                uint imm = (uint)0x0;
                uint r0 = r4 + imm;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.C = r0 < r4;
                ctx.V = ((r4 ^ r0) & (imm ^ r0)) >> 31 != 0;
                ctx.R0 = r0;
            }
            Cycles += CPUTiming.JumpCycles(0x02025094, true);
            ctx.R14 = 0x0205c74f;
            Recomp.PushActiveCall(0x0205c74e);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c74e)) return;
            l_0x0205c74e:
            Cycles += CPUTiming.FetchCycles(0x0205c740, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c790);
            ctx.R0 = (uint)0x20ffef0;
            ctx.R1 = ctx.R6;
            // The constant 0x20ffef0 is stored in the first word of the R4 block, and then
            // FUN_020247D8 is called with R0 = R4, R1 = 0 and R2 = 0.
            Ram.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint r6 = ctx.R6;
                uint imm = (uint)0x0;
                uint r2 = r6 + imm;
                ctx.N = (int)r2 < 0;
                ctx.Z = r2 == 0;
                ctx.C = r2 < r6;
                ctx.V = ((r6 ^ r2) & (imm ^ r2)) >> 31 != 0;
                ctx.R2 = r2;
            }
            Cycles += CPUTiming.JumpCycles(0x020247d8, true);
            ctx.R14 = 0x0205c75d;
            Recomp.PushActiveCall(0x0205c75c);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c75c)) return;
            l_0x0205c75c:
            Cycles += 1 + CPUTiming.FetchCycles(0x0205c740, 1, true);
            uint r13_2 = ctx.R13;
            uint r1_1 = r13_2;
            ctx.R4 = Ram.Read32(r1_1);
            ctx.R5 = Ram.Read32(r1_1 + 4);
            ctx.R6 = Ram.Read32(r1_1 + 8);
            uint target = Ram.Read32(r1_1 + 12);
            Cycles -= CPUTiming.SequentialSaving(r1_1, 4, false);
            ctx.R13 = r13_2 + 0x10;
            // The jump cost depends on whether bit 0 of the target selects Thumb state.
            Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            uint lr_jump_0;
            uint match;
            // A target equal to the entry return address is an ordinary return. Any other target
            // is checked against this routine's own labels first.
            if ((target & ~(uint)1u) != saved_lr)
            {
                match = target & ~(uint)1u;
                switch (match)
                {
                    case 0x0205c75e: goto l_0x0205c75e; break;
                    case 0x0205c76a: goto l_0x0205c76a; break;
                    case 0x0205c77a: goto l_0x0205c77a; break;
                }
                // Unsigned subtraction makes this a range test for 0x0205c6e2 up to 0x0205c797
                // (0x0205c6e2 + 182 = 0x0205c798). A target of 0x0205c700 gives 0x1E and throws,
                // while 0x0205c6e0 wraps to 0xFFFFFFFE and goes on to IndirectJump.
                if ((target & ~(uint)1u) - 0x0205c6e2 < 182) throw Recomp.JumpError("FUN_0205C6E0", 0x0205c75c, target);
                // R14 is captured before IndirectJump and handed to TailJump with saved_lr.
                // Control then falls through to the same CPSR write and return as the normal exit.
                lr_jump_0 = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, lr_jump_0, saved_lr);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller resumes
            // in the state its return address selects.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | ((target & 1u) << 5), 0xff);
            return;
            // This path clears bit 3 of the word at 0x219c078 + 0x48 = 0x219c0c0. For example,
            // 0x0000000F becomes 0x00000007. The R0 = 8 used as the mask is also what the caller
            // sees in R0.
            l_0x0205c75e:
            Cycles += 1 + CPUTiming.FetchCycles(0x0205c740, 1, true) + CPUTiming.FetchCycles(0x0205c760, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c794);
            ctx.R1 = (uint)0x219c078;
            ctx.R0 = (uint)0x8;
            ctx.R2 = Loads.Word(ctx.R1 + 0x48);
            {
                uint r2 = ctx.R2;
                var val = (uint)~ctx.R0;
                uint r2_out = r2 & val;
                ctx.N = (int)r2_out < 0;
                ctx.Z = r2_out == 0;
                ctx.R2 = r2_out;
            }
            Ram.Write32(ctx.R1 + 0x48, ctx.R2);
            // This is the same pop and return-target handling as the earlier epilogue, with
            // JumpError reporting 0x0205c768.
            uint r13_3 = ctx.R13;
            uint r1_2 = r13_3;
            ctx.R4 = Ram.Read32(r1_2);
            ctx.R5 = Ram.Read32(r1_2 + 4);
            ctx.R6 = Ram.Read32(r1_2 + 8);
            uint target2 = Ram.Read32(r1_2 + 12);
            Cycles -= CPUTiming.SequentialSaving(r1_2, 4, false);
            ctx.R13 = r13_3 + 0x10;
            Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
            if ((target2 & ~(uint)1u) != saved_lr)
            {
                match = target2 & ~(uint)1u;
                switch (match)
                {
                    case 0x0205c75e: goto l_0x0205c75e; break;
                    case 0x0205c76a: goto l_0x0205c76a; break;
                    case 0x0205c77a: goto l_0x0205c77a; break;
                }
                if ((target2 & ~(uint)1u) - 0x0205c6e2 < 182) throw Recomp.JumpError("FUN_0205C6E0", 0x0205c768, target2);
                lr_jump_0 = ctx.R14; Recomp.IndirectJump(ctx, target2); Recomp.TailJump(ctx, lr_jump_0, saved_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | ((target2 & 1u) << 5), 0xff);
            return;
            // This path is reached when the argument is zero. It passes the word at 0x2121d14 to
            // FUN_0203C118, calls FUN_0206A638 on R4 with R1 = 0, and falls into the shared
            // epilogue.
            l_0x0205c76a:
            Cycles += CPUTiming.FetchCycles(0x0205c760, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0205c788);
            ctx.R0 = (uint)0x2121cf4;
            ctx.R0 = Loads.Word(ctx.R0 + 0x20);
            Cycles += CPUTiming.JumpCycles(0x0203c118, true);
            ctx.R14 = 0x0205c773;
            Recomp.PushActiveCall(0x0205c772);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c772)) return;
            l_0x0205c772:
            Cycles += CPUTiming.FetchCycles(0x0205c760, 4, true);
            {
                uint r4 = ctx.R4;
                uint imm = (uint)0x0;
                uint r0 = r4 + imm;
                ctx.C = r0 < r4;
                ctx.V = ((r4 ^ r0) & (imm ^ r0)) >> 31 != 0;
                ctx.R0 = r0;
            }
            {
                uint r1 = (uint)0x0;
                ctx.N = (int)r1 < 0;
                ctx.Z = r1 == 0;
                ctx.R1 = r1;
            }
            Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x0205c77b;
            Recomp.PushActiveCall(0x0205c77a);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c77a)) return;
            l_0x0205c77a:
            uint target3;
            // The loop pops another frame when the popped target is this epilogue itself. It
            // leaves to l_0x0205c77b on a normal return, or jumps to the other two labels.
            do
            {
                Cycles += 1 + CPUTiming.FetchCycles(0x0205c760, 1, true);
                uint r13_4 = ctx.R13;
                uint r1_3 = r13_4;
                ctx.R4 = Ram.Read32(r1_3);
                ctx.R5 = Ram.Read32(r1_3 + 4);
                ctx.R6 = Ram.Read32(r1_3 + 8);
                target3 = Ram.Read32(r1_3 + 12);
                Cycles -= CPUTiming.SequentialSaving(r1_3, 4, false);
                ctx.R13 = r13_4 + 0x10;
                Cycles += CPUTiming.JumpCycles(target3, (target3 & 1) != 0);
                if ((target3 & ~(uint)1u) == saved_lr) goto l_0x0205c77b;
                match = target3 & ~(uint)1u;
                switch (match)
                {
                    case 0x0205c75e: goto l_0x0205c75e; break;
                    case 0x0205c76a: goto l_0x0205c76a; break;
                }
            } while (match == 0x0205c77a);
            // The targets left here have already missed every label, so this applies the same
            // 0x0205c6e2 to 0x0205c797 range test as the first epilogue.
            if ((target3 & ~(uint)1u) - 0x0205c6e2 < 182) throw Recomp.JumpError("FUN_0205C6E0", 0x0205c77a, target3);
            lr_jump_0 = ctx.R14; Recomp.IndirectJump(ctx, target3); Recomp.TailJump(ctx, lr_jump_0, saved_lr);
            l_0x0205c77b:
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | ((target3 & 1u) << 5), 0xff);
        }
        /// <summary>
        /// Reads two fields of the R0 block and calls FUN_0201B728 with R0 = word at +0x10 plus 4
        /// (or 0 if that word is 0), R1 = sign-extended byte at (word at +0x14) + 0x1c, R2 = the
        /// incoming R1 and R3 = 0. R0 from that call is left unchanged as this routine's result.
        /// </summary>
        public static void FUN_0205C798(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205c798);
            uint saved_lr = ctx.R14 & ~(uint)1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205c7aa)) goto l_0x0205c7aa;
                if (Recomp.TakePendingResume(0x0205c7b0)) goto l_0x0205c7b0;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c780, 4, true) + CPUTiming.FetchCycles(0x0205c7a0, 4, true);
            Recomp.NoteBlock(ctx, 0x0205c798);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205c798);
            // Emulates push {r3, lr}, which lowers SP by 8. The epilogue restores R3 from SP and
            // reads the return target from SP+4.
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 0x8;
            Ram.Write32(r13_1, ctx.R3);
            Ram.Write32(r13_1 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 0x8;
            // The word at +0x14 must be read before R0 is overwritten on the third line below,
            // because both loads use the incoming R0 as their base.
            ctx.R3 = Loads.Word(ctx.R0 + 0x14);
            ctx.R2 = ctx.R1;
            ctx.R1 = (uint)0x1c;
            ctx.R0 = Loads.Word(ctx.R0 + 0x10);
            // The byte is sign-extended, so 0xF0 becomes 0xFFFFFFF0 (-16) and 0x7F stays 0x7F.
            ctx.R1 = (uint)(sbyte)Ram.Read8(ctx.R3 + ctx.R1);
            {
                uint r0 = ctx.R0;
                uint imm = (uint)0x0;
                uint r1 = r0 - imm;
                ctx.Z = r1 == 0;
                ctx.C = r0 >= imm;
                ctx.V = ((r0 ^ imm) & (r0 ^ r1)) >> 31 != 0;
            }
            // A zero word is passed on as 0, without adding 4. A nonzero one such as 0x02200000
            // becomes 0x02200004.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0205c7aa, true);
                goto l_0x0205c7aa;
            }
            Cycles += CPUTiming.FetchCycles(0x0205c7a0, 1, true);
            {
                uint r0 = ctx.R0;
                uint imm = (uint)0x4;
                uint r2 = r0 + imm;
                ctx.C = r2 < r0;
                ctx.V = ((r0 ^ r2) & (imm ^ r2)) >> 31 != 0;
                ctx.R0 = r2;
            }
            // Both branches meet here. R3 = 0 is the fourth argument, and Z = 1 is left for any
            // caller that tests flags.
            l_0x0205c7aa:
            Cycles += CPUTiming.FetchCycles(0x0205c7a0, 3, true);
            {
                uint r3 = (uint)0x0;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.R3 = r3;
            }
            Cycles += CPUTiming.JumpCycles(0x0201b728, true);
            ctx.R14 = 0x0205c7b1;
            Recomp.PushActiveCall(0x0205c7b0);
            Funcs.FUN_0201B728(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205c7b0)) return;
            l_0x0205c7b0:
            Cycles += 1 + CPUTiming.FetchCycles(0x0205c7a0, 1, true);
            uint r13_2 = ctx.R13;
            uint r1_1 = r13_2;
            // Only R3 and the return target are popped, so R0 still holds FUN_0201B728's result
            // when this routine returns.
            ctx.R3 = Ram.Read32(r1_1);
            uint target = Ram.Read32(r1_1 + 4);
            Cycles -= CPUTiming.SequentialSaving(r1_1, 2, false);
            ctx.R13 = r13_2 + 0x8;
            Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            uint match;
            if ((target & ~(uint)1u) != saved_lr)
            {
                match = target & ~(uint)1u;
                switch (match)
                {
                    case 0x0205c7aa: goto l_0x0205c7aa; break;
                }
                // The range tested is 0x0205c79a up to 0x0205c7b1, since 0x0205c79a + 24 =
                // 0x0205c7b2. In-range targets other than 0x0205c7aa throw.
                if ((target & ~(uint)1u) - 0x0205c79a < 24) throw Recomp.JumpError("FUN_0205C798", 0x0205c7b0, target);
                uint lr_jump_0 = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, lr_jump_0, saved_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1u << 5)) | ((target & 1u) << 5), 0xff);
        }
    }
}

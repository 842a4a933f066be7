/*
 * Two routines run ARM9 code against a shared RecompContext, charging fetch and memory costs to
 * the global Cycles counter as they go. Each pushes its saved registers to the emulated stack with
 * Write32 and runs a fixed chain of calls into other Funcs. It then pops the registers and returns
 * through the saved link value. Before each call R14 is set to the return point with bit 0 set,
 * and PushActiveCall/PopActiveCall bracket the call. During an unwind, TryResumeAt decides whether
 * a return point continues. On re-entry, HasPendingResume lets the entry code jump straight to the
 * label after the matching call.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes an object address in R0 and keeps it in R5 for the whole body. It stores a call
        /// result into that object, runs two FUN_020B63AC calls with stack arguments, then calls
        /// through a pointer read from the object.
        /// </summary>
        public static void FUN_020B7B68(RecompContext ctx) {
            NoteEntry(34306920);
            // The caller's return address with the mode bit cleared. The epilogue compares the
            // popped link value with it to tell a normal return from a redirected one.
            uint target = ctx.R14 & ~1u;
            // Each TryResumeAt address below is the return point of one call, so a pending resume
            // skips everything before that call and continues right after it. If none match,
            // execution falls through to the normal start.
            if (HasPendingResume) {
                if (TakePendingResume(34306930)) { goto lbl_020b7b7a; }
                if (TakePendingResume(34306936)) { goto lbl_020b7b80; }
                if (TakePendingResume(34306946)) { goto lbl_020b7b92; }
                if (TakePendingResume(34306952)) { goto lbl_020b7b98; }
                if (TakePendingResume(34306960)) { goto lbl_020b7ba0; }
                if (TakePendingResume(34306970)) { goto lbl_020b7baa; }
                if (TakePendingResume(34306974)) { goto lbl_020b7bae; }
                if (TakePendingResume(34306996)) { goto lbl_020b7bc4; }
                if (TakePendingResume(34307016)) { goto lbl_020b7bd0; }
                if (TakePendingResume(34307024)) { goto lbl_020b7bd8; }
            }
            Cycles += FetchCycles(((uint)(34306912)), 5, true);
            NoteBlock(ctx, 34306920);
            // Events are only serviced here at entry, once the block's fetch cost has been added,
            // not between the later calls.
            if (Cycles >= NextEvent) { HandleEvents(ctx, 34306920); }
            uint r13_31 = (uint)(ctx.R13);
            // Pushes R1–R7 and R14 as eight words, lowest register at the lowest address, then
            // lowers SP by 32. R0 is not saved because it carries the argument and the result.
            uint r13_28 = (uint)(r13_31 - 32);
            Write32(r13_28, ctx.R1);
            Write32(r13_28 + 4, ctx.R2);
            Write32(r13_28 + 8, ctx.R3);
            Write32(r13_28 + 12, ctx.R4);
            Write32(r13_28 + 16, ctx.R5);
            Write32(r13_28 + 20, ctx.R6);
            Write32(r13_28 + 24, ctx.R7);
            Write32(r13_28 + 28, ctx.R14);
            // The eight stores form one sequential burst, so SequentialSaving refunds part of the
            // cost the individual writes charged.
            Cycles -= SequentialSaving(r13_28, 8, true);
            ctx.R13 = r13_31 - 32;
            uint op1_182 = (uint)(ctx.R0);
            uint op2_55 = (uint)(0);
            // Adding zero means C and V always end false here, while N and Z report whether the
            // incoming pointer is negative as a signed value or zero. The same pattern recurs
            // wherever a register is copied this way.
            ctx.N = (int)(op1_182 + op2_55) < 0;
            ctx.Z = (op1_182 + op2_55) == 0;
            ctx.C = (op1_182 + op2_55) < op1_182;
            ctx.V = (int)((op1_182 ^ (op1_182 + op2_55)) & (op2_55 ^ (op1_182 + op2_55))) < 0;
            ctx.R5 = (uint)(op1_182 + op2_55);
            // Charges for reading the constant from the literal word before it is placed in R0 as
            // the first call's argument.
            Cycles += ReadWordCycles(34307028);
            ctx.R0 = 35216216;
            Cycles += JumpCycles(33710456, true);
            // The return address is the resume point plus one, so bit 0 marks a return into Thumb
            // state.
            ctx.R14 = 34306931;
            PushActiveCall(34306930);
            FUN_02026178(ctx);
            PopActiveCall();
            // If an unwind is under way and this point is not where it should stop, return at once
            // so the unwind keeps propagating to outer callers.
            if (IsUnwinding && !TryResumeAt(34306930)) { return; }
        lbl_020b7b7a:
            Cycles += FetchCycles(((uint)(34306912)), 3, true);
            uint op1_187 = (uint)(ctx.R5);
            uint op2_56 = (uint)(0);
            ctx.N = (int)(op1_187 + op2_56) < 0;
            ctx.Z = (op1_187 + op2_56) == 0;
            ctx.C = (op1_187 + op2_56) < op1_187;
            ctx.V = (int)((op1_187 ^ (op1_187 + op2_56)) & (op2_56 ^ (op1_187 + op2_56))) < 0;
            ctx.R0 = (uint)(op1_187 + op2_56);
            Cycles += JumpCycles(34408884, true);
            ctx.R14 = 34306937;
            PushActiveCall(34306936);
            FUN_020D09B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306936)) { return; }
        lbl_020b7b80:
            Cycles += FetchCycles(((uint)(34306912)), 4, true) + FetchCycles(((uint)(34306944)), 1, true);
            // Stores the result of FUN_020D09B4 into the word at offset 12 of the object held in
            // R5.
            Write32(ctx.R5 + 12, ctx.R0);
            ctx.R0 = 6;
            uint op1_192 = (uint)(6);
            ctx.N = (int)op1_192 < 0;
            ctx.Z = op1_192 == 0;
            // R4 keeps the value 6 past the following calls, because it is reused as the second
            // stack argument of the first FUN_020B63AC call.
            ctx.R4 = op1_192;
            Cycles += JumpCycles(33924136, true);
            ctx.R14 = 34306947;
            PushActiveCall(34306946);
            FUN_0205A428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306946)) { return; }
        lbl_020b7b92:
            Cycles += FetchCycles(((uint)(34306944)), 3, true);
            uint op1_194 = (uint)(7);
            ctx.N = (int)op1_194 < 0;
            ctx.Z = op1_194 == 0;
            ctx.R0 = op1_194;
            Cycles += JumpCycles(33924136, true);
            ctx.R14 = 34306953;
            PushActiveCall(34306952);
            FUN_0205A428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306952)) { return; }
        lbl_020b7b98:
            Cycles += FetchCycles(((uint)(34306944)), 4, true);
            Cycles += ReadWordCycles(34307032);
            ctx.R1 = 34542996;
            uint op1_196 = (uint)(ctx.R5);
            uint op2_57 = (uint)(0);
            ctx.N = (int)(op1_196 + op2_57) < 0;
            ctx.Z = (op1_196 + op2_57) == 0;
            ctx.C = (op1_196 + op2_57) < op1_196;
            ctx.V = (int)((op1_196 ^ (op1_196 + op2_57)) & (op2_57 ^ (op1_196 + op2_57))) < 0;
            ctx.R0 = (uint)(op1_196 + op2_57);
            Cycles += JumpCycles(34408240, true);
            ctx.R14 = 34306961;
            PushActiveCall(34306960);
            FUN_020D0730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306960)) { return; }
        lbl_020b7ba0:
            Cycles += FetchCycles(((uint)(34306944)), 5, true);
            uint op1_198 = (uint)(ctx.R5);
            uint op2_58 = (uint)(0);
            // Only C and V come from this copy. N and Z are overwritten by the move of 1 that
            // follows, and R6 keeps that 1 for a later stack argument.
            ctx.C = (op1_198 + op2_58) < op1_198;
            ctx.V = (int)((op1_198 ^ (op1_198 + op2_58)) & (op2_58 ^ (op1_198 + op2_58))) < 0;
            ctx.R0 = (uint)(op1_198 + op2_58);
            ctx.R1 = 1;
            uint op1_200 = (uint)(1);
            ctx.N = (int)op1_200 < 0;
            ctx.Z = op1_200 == 0;
            ctx.R6 = op1_200;
            Cycles += JumpCycles(34408740, true);
            ctx.R14 = 34306971;
            PushActiveCall(34306970);
            FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306970)) { return; }
        lbl_020b7baa:
            Cycles += FetchCycles(((uint)(34306944)), 2, true);
            Cycles += JumpCycles(34406456, true);
            ctx.R14 = 34306975;
            PushActiveCall(34306974);
            FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306974)) { return; }
        lbl_020b7bae:
            Cycles += FetchCycles(((uint)(34306944)), 1, true) + FetchCycles(((uint)(34306976)), 10, true);
            ctx.R7 = 32;
            // The three words at SP, SP+4 and SP+8 are the fifth to seventh arguments, since only
            // R0–R3 carry arguments in registers. This call gets R0..R3 = 1, 1, 0, 0 and stack
            // words 32, 6, 0.
            Write32(ctx.R13, ctx.R7);
            Write32(ctx.R13 + 4, ctx.R4);
            ctx.R0 = 0;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 1;
            ctx.R1 = 1;
            ctx.R2 = 0;
            uint op1_207 = (uint)(0);
            ctx.N = (int)op1_207 < 0;
            ctx.Z = op1_207 == 0;
            ctx.R3 = op1_207;
            Cycles += JumpCycles(34300844, true);
            ctx.R14 = 34306997;
            PushActiveCall(34306996);
            FUN_020B63AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34306996)) { return; }
        lbl_020b7bc4:
            Cycles += FetchCycles(((uint)(34306976)), 6, true) + FetchCycles(((uint)(34307008)), 4, true);
            // The second call reuses the stack slots: R0..R3 = 1, 1, 0, 6 with stack words 32, 18,
            // 1, taken from R7, a constant and R6.
            Write32(ctx.R13, ctx.R7);
            ctx.R0 = 18;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 1;
            ctx.R1 = 1;
            ctx.R2 = 0;
            uint op1_208 = (uint)(6);
            ctx.N = (int)op1_208 < 0;
            ctx.Z = op1_208 == 0;
            ctx.R3 = op1_208;
            Write32(ctx.R13 + 8, ctx.R6);
            Cycles += JumpCycles(34300844, true);
            ctx.R14 = 34307017;
            PushActiveCall(34307016);
            FUN_020B63AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34307016)) { return; }
        lbl_020b7bd0:
            Cycles += FetchCycles(((uint)(34307008)), 4, true);
            uint op1_210 = (uint)(ctx.R5);
            uint op2_59 = (uint)(0);
            ctx.N = (int)(op1_210 + op2_59) < 0;
            ctx.Z = (op1_210 + op2_59) == 0;
            ctx.C = (op1_210 + op2_59) < op1_210;
            ctx.V = (int)((op1_210 ^ (op1_210 + op2_59)) & (op2_59 ^ (op1_210 + op2_59))) < 0;
            ctx.R0 = (uint)(op1_210 + op2_59);
            // Reads the first word of the object as a table address, then the word at offset 12 of
            // that table as the function to call.
            ctx.R1 = Word((ctx.R0));
            ctx.R1 = Word((ctx.R1 + 12));
            uint r1_216 = (uint)(ctx.R1);
            ctx.R14 = 34307025;
            // Bit 0 of the loaded pointer selects Thumb or ARM timing, and LookupFunc resolves the
            // address to a callable routine at run time.
            Cycles += JumpCycles(r1_216, (r1_216 & (uint)(1)) != 0);
            ctx.R14 = 34307025;
            LookupFunc(r1_216)(ctx);
            if (IsUnwinding && !TryResumeAt(34307024)) { return; }
        lbl_020b7bd8:
            uint r14_53;
            while (true) {
                // The extra cycle on top of the fetch cost is added every time the pop runs,
                // including the loop-back case.
                Cycles += 1 + FetchCycles(((uint)(34307008)), 1, true);
                // Pops the eight words pushed at entry back into R1–R7 and a local link value,
                // then raises SP by 32.
                uint r13_41 = (uint)(ctx.R13);
                uint r13_39 = (uint)(r13_41);
                ctx.R1 = Read32(r13_39);
                ctx.R2 = Read32(r13_39 + 4);
                ctx.R3 = Read32(r13_39 + 8);
                ctx.R4 = Read32(r13_39 + 12);
                ctx.R5 = Read32(r13_39 + 16);
                ctx.R6 = Read32(r13_39 + 20);
                ctx.R7 = Read32(r13_39 + 24);
                r14_53 = (uint)(Read32(r13_39 + 28));
                Cycles -= SequentialSaving(r13_39, 8, false);
                ctx.R13 = r13_41 + 32;
                Cycles += JumpCycles(r14_53, (r14_53 & (uint)(1)) != 0);
                // A mismatch with the entry target means the stack held a different return
                // address, so the code chooses among a loop, an error or a redirected jump.
                if ((r14_53 & ~1u) != target) {
                    // A popped address equal to the indirect call's resume point repeats the pop,
                    // so another frame stacked at that point is unwound too.
                    if ((r14_53 & ~1u) == 34307024) { goto lbl_020b7bd8; }
                    // Unsigned subtraction turns this into a range test for 34306922 to
                    // 34306922+113. Addresses below the start wrap to huge values and fail it, and
                    // any address inside the range is rejected.
                    if ((r14_53 & ~1u) - 34306922u < 114) { throw JumpError("FUN_020B7B68", 34307024, r14_53); }
                    uint r14_tail = ctx.R14;
                    // Jumps to the popped address, then TailJump receives the current R14 and the
                    // entry target to continue from there.
                    IndirectJump(ctx, r14_53);
                    TailJump(ctx, r14_tail, target);
                }
                break;
            }
            // Bit 5 of CPSR is the Thumb flag, copied from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_53 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Takes an object address in R0, writes a constant into its first word and runs a fixed
        /// sequence of calls on it. It returns the same address in R0.
        /// </summary>
        public static void FUN_020B7BDC(RecompContext ctx) {
            NoteEntry(34307036);
            uint target = ctx.R14 & ~1u;
            if (HasPendingResume) {
                // Each listed address is one call's return point, so a pending resume restarts
                // after that call, just as in the routine above.
                if (TakePendingResume(34307050)) { goto lbl_020b7c3a; }
                if (TakePendingResume(34307054)) { goto lbl_020b7c3e; }
                if (TakePendingResume(34307062)) { goto lbl_020b7c46; }
                if (TakePendingResume(34307066)) { goto lbl_020b7c4a; }
                if (TakePendingResume(34307072)) { goto lbl_020b7c50; }
            }
            Cycles += FetchCycles(((uint)(34307008)), 2, true) + FetchCycles(((uint)(34307040)), 5, true);
            NoteBlock(ctx, 34307036);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 34307036); }
            uint r13_93 = (uint)(ctx.R13);
            // Pushes only R4 and R14 (8 bytes), since R4 is the single register this routine keeps
            // across its calls.
            uint r13_90 = (uint)(r13_93 - 8);
            Write32(r13_90, ctx.R4);
            Write32(r13_90 + 4, ctx.R14);
            Cycles -= SequentialSaving(r13_90, 2, true);
            ctx.R13 = r13_93 - 8;
            Cycles += ReadWordCycles(34307076);
            ctx.R1 = 34652012;
            uint op1_261 = (uint)(ctx.R0);
            uint op2_81 = (uint)(0);
            ctx.C = (op1_261 + op2_81) < op1_261;
            ctx.V = (int)((op1_261 ^ (op1_261 + op2_81)) & (op2_81 ^ (op1_261 + op2_81))) < 0;
            // The incoming pointer is kept in R4. R0 is left unchanged, so the first FUN_020D0924
            // call gets the same pointer with R1 = 2.
            ctx.R4 = (uint)(op1_261 + op2_81);
            // The literal constant goes into the first word of the object, at offset 0 of the
            // pointer.
            Write32(ctx.R4, ctx.R1);
            uint op1_263 = (uint)(2);
            ctx.N = (int)op1_263 < 0;
            ctx.Z = op1_263 == 0;
            ctx.R1 = op1_263;
            Cycles += JumpCycles(34408740, true);
            ctx.R14 = 34307051;
            PushActiveCall(34307050);
            FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34307050)) { return; }
        lbl_020b7c3a:
            Cycles += FetchCycles(((uint)(34307040)), 2, true);
            Cycles += JumpCycles(34406456, true);
            ctx.R14 = 34307055;
            PushActiveCall(34307054);
            FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34307054)) { return; }
        lbl_020b7c3e:
            Cycles += FetchCycles(((uint)(34307040)), 4, true);
            uint op1_267 = (uint)(ctx.R4);
            uint op2_83 = (uint)(0);
            ctx.C = (op1_267 + op2_83) < op1_267;
            ctx.V = (int)((op1_267 ^ (op1_267 + op2_83)) & (op2_83 ^ (op1_267 + op2_83))) < 0;
            ctx.R0 = (uint)(op1_267 + op2_83);
            // Second FUN_020D0924 call on the same object, this time with R1 = 1, again followed
            // by FUN_020D0038.
            uint op1_269 = (uint)(1);
            ctx.N = (int)op1_269 < 0;
            ctx.Z = op1_269 == 0;
            ctx.R1 = op1_269;
            Cycles += JumpCycles(34408740, true);
            ctx.R14 = 34307063;
            PushActiveCall(34307062);
            FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34307062)) { return; }
        lbl_020b7c46:
            Cycles += FetchCycles(((uint)(34307040)), 2, true);
            Cycles += JumpCycles(34406456, true);
            ctx.R14 = 34307067;
            PushActiveCall(34307066);
            FUN_020D0038(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34307066)) { return; }
        lbl_020b7c4a:
            Cycles += FetchCycles(((uint)(34307040)), 3, true);
            uint op1_271 = (uint)(ctx.R4);
            uint op2_85 = (uint)(0);
            ctx.N = (int)(op1_271 + op2_85) < 0;
            ctx.Z = (op1_271 + op2_85) == 0;
            ctx.C = (op1_271 + op2_85) < op1_271;
            ctx.V = (int)((op1_271 ^ (op1_271 + op2_85)) & (op2_85 ^ (op1_271 + op2_85))) < 0;
            ctx.R0 = (uint)(op1_271 + op2_85);
            Cycles += JumpCycles(34403252, true);
            ctx.R14 = 34307073;
            PushActiveCall(34307072);
            FUN_020CF3B4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34307072)) { return; }
        lbl_020b7c50:
            Cycles += 1 + FetchCycles(((uint)(34307072)), 2, true);
            uint op1_274 = (uint)(ctx.R4);
            uint op2_86 = (uint)(0);
            ctx.N = (int)(op1_274 + op2_86) < 0;
            ctx.Z = (op1_274 + op2_86) == 0;
            ctx.C = (op1_274 + op2_86) < op1_274;
            ctx.V = (int)((op1_274 ^ (op1_274 + op2_86)) & (op2_86 ^ (op1_274 + op2_86))) < 0;
            // Copies the saved pointer back into R0 as the return value before R4 is restored from
            // the stack.
            ctx.R0 = (uint)(op1_274 + op2_86);
            uint r13_96 = (uint)(ctx.R13);
            uint r13_94 = (uint)(r13_96);
            ctx.R4 = Read32(r13_94);
            uint r14_104 = (uint)(Read32(r13_94 + 4));
            Cycles -= SequentialSaving(r13_94, 2, false);
            ctx.R13 = r13_96 + 8;
            Cycles += JumpCycles(r14_104, (r14_104 & (uint)(1)) != 0);
            if ((r14_104 & ~1u) != target) {
                // Rejects popped addresses from 34307038 to 34307079 that are not the entry
                // target. Values outside that range are taken as redirected returns.
                if ((r14_104 & ~1u) - 34307038u < 42) { throw JumpError("FUN_020B7BDC", 34307074, r14_104); }
                uint r14_tail = ctx.R14;
                IndirectJump(ctx, r14_104);
                TailJump(ctx, r14_tail, target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_104 & 1u) << 5), 0xFF);
            return;
        }
    }
}

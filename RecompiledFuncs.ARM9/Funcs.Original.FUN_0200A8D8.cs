/*
 * Runs the emulated ARM9 Thumb routine at guest address 0x0200A8D8 against ctx and keeps
 * Scheduler.Cycles in step with guest timing. It pushes R3–R5 and the return address, masks R1
 * with 63 and picks one of three paths. On 17, if the word at 0x021166A0+4 is zero, it sets that
 * word to 1, calls FUN_02009B5C, optionally calls a function pointer stored at +8, and calls
 * FUN_0200A938 unless that pointer returned zero. On 2 it increments the word at 0x021166A0,
 * clears the +4 word and calls FUN_02009B5C with 2; any other value calls FUN_02004C7C. Each path
 * ends by popping R3–R5 and checking the popped return address, and the resume labels let a run
 * unwound inside a call re-enter just after it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // original address: 0x0200A8D8
        public static void FUN_0200A8D8(RecompContext ctx) {
            Recomp.NoteEntry(0x0200A8D8);
            // savedThumbMode is the caller's return address with the Thumb bit cleared; each
            // epilogue compares the popped address against it to choose between a plain return and
            // a jump.
            uint savedThumbMode = ctx.R14 & ~1u;
            // On a resumed run, control enters at the first address TakePendingResume accepts,
            // skipping the prologue so the push is not repeated; the candidates are the points
            // right after each call plus the internal branch targets.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200A8F6)) { goto L_0200A8F6; }
                if (Recomp.TakePendingResume(0x0200A8FE)) { goto L_0200A8FE; }
                if (Recomp.TakePendingResume(0x0200A900)) { goto L_0200A900; }
                if (Recomp.TakePendingResume(0x0200A908)) { goto L_0200A908; }
                if (Recomp.TakePendingResume(0x0200A90A)) { goto L_0200A90A; }
                if (Recomp.TakePendingResume(0x0200A920)) { goto L_0200A920; }
                if (Recomp.TakePendingResume(0x0200A922)) { goto L_0200A922; }
                if (Recomp.TakePendingResume(0x0200A926)) { goto L_0200A926; }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8C0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8E0, 1, true);
            Recomp.NoteBlock(ctx, 0x0200A8D8);
            // Events are serviced only once Cycles has reached NextEvent, after this block's fetch
            // cost has been added.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0200A8D8);
            }
            // Pushes R3, R4, R5 and R14 as a descending stack, lowest address first. For example,
            // R13 = 0x027E0100 puts R3 at 0x027E00F0 and R14 at 0x027E00FC, and leaves R13 at
            // 0x027E00F0.
            uint r13Snapshot = ctx.R13;
            uint r15Snapshot = r13Snapshot - 16u;
            NTRModern.ARM9.Memory.Write32(r15Snapshot, ctx.R3);
            NTRModern.ARM9.Memory.Write32(r15Snapshot + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(r15Snapshot + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(r15Snapshot + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15Snapshot, 4, true);
            ctx.R13 = r13Snapshot - 16u;
            // Only the low six bits of R1 select the path. R1 = 0x51 masks to 17 and stays here,
            // and R1 = 0x42 masks to 2 and takes the second branch at L_0200A90A. Any other value
            // ends at FUN_02004C7C.
            ctx.R0 = 63u;
            ctx.R0 = ctx.R0 & ctx.R1;
            uint tmp1 = ctx.R0 - 17u;
            ctx.Z = tmp1 == 0u;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A90A, true);
                goto L_0200A90A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8E0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A928);
            // R5 holds the base 0x021166A0 for the rest of this path and is not reloaded after the
            // calls, so it relies on the callees keeping R4 and R5 as callee-saved registers.
            ctx.R5 = 0x021166A0u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            uint tmp2 = ctx.R0;
            uint tmp3 = 0u;
            uint tmp4 = tmp2 - tmp3;
            ctx.N = (int)(tmp4) < 0;
            ctx.Z = tmp4 == 0u;
            ctx.C = tmp2 >= tmp3;
            ctx.V = (int)((tmp2 ^ tmp3) & (tmp2 ^ tmp4)) < 0;
            // A nonzero word at base+4 sends control straight to the epilogue at L_0200A926
            // without calling anything.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A926, true);
                goto L_0200A926;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8E0, 6, true);
            // R4 = 1 does double duty: it is the value stored at base+4, and when base+8 is zero
            // it is also the nonzero value that later lets FUN_0200A938 run.
            ctx.R4 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 4u, ctx.R4);
            // FUN_02009B5C receives R0 = 1 and R1 = 0; the N and Z updates come from the
            // flag-setting move into R1.
            ctx.R0 = 1u;
            uint tmp5 = 0u;
            ctx.N = (int)(tmp5) < 0;
            ctx.Z = tmp5 == 0u;
            ctx.R1 = tmp5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02009B5C, true);
            // The return point plus one makes the callee return in Thumb state. If IsUnwinding is
            // set after the call and TryResumeAt rejects this address, the method returns at once,
            // leaving its frame on the guest stack.
            ctx.R14 = 0x0200A8F7;
            Recomp.PushActiveCall(0x0200A8F6);
            Funcs.FUN_02009B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A8F6)) { return; }
            L_0200A8F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8E0, 3, true);
            // A zero word at base+8 skips the indirect call and leaves R4 at 1, so FUN_0200A938
            // still runs.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            uint tmp6 = ctx.R0;
            uint tmp7 = 0u;
            uint tmp8 = tmp6 - tmp7;
            ctx.N = (int)(tmp8) < 0;
            ctx.Z = tmp8 == 0u;
            ctx.C = tmp6 >= tmp7;
            ctx.V = (int)((tmp6 ^ tmp7) & (tmp6 ^ tmp8)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A900, true);
                goto L_0200A900;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8E0, 1, true);
            // The word from base+8 is used as a code address: LookupFunc resolves it, and its bit
            // 0 selects Thumb timing in JumpCycles.
            uint r0_921 = ctx.R0;
            ctx.R14 = 0x0200A8FF;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r0_921, (r0_921 & 1u) != 0u);
            ctx.R14 = 0x0200A8FF;
            Recomp.LookupFunc(r0_921).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A8FE)) { return; }
            L_0200A8FE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A8E0, 1, true);
            // The pointer call's R0 result replaces the 1 in R4, so a zero result ends the
            // function without calling FUN_0200A938.
            ctx.R4 = ctx.R0;
            L_0200A900:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A900, 2, true);
            // R4 is either 1 (base+8 was zero) or the pointer call's result; a nonzero value calls
            // FUN_0200A938 and zero goes to the epilogue.
            uint tmp9 = ctx.R4;
            uint tmp10 = 0u;
            uint tmp11 = tmp9 - tmp10;
            ctx.N = (int)(tmp11) < 0;
            ctx.Z = tmp11 == 0u;
            ctx.C = tmp9 >= tmp10;
            ctx.V = (int)((tmp9 ^ tmp10) & (tmp9 ^ tmp11)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A926, true);
                goto L_0200A926;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A900, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A938, true);
            ctx.R14 = 0x0200A909;
            Recomp.PushActiveCall(0x0200A908);
            Funcs.FUN_0200A938(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A908)) { return; }
            L_0200A908:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A900, 1, true);
            // Epilogue: reloads R3–R5 from the frame and takes the saved return address into a
            // local instead of R14, then releases the 16 bytes.
            uint r13_926 = ctx.R13;
            uint r15_926 = r13_926;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(r15_926);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(r15_926 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(r15_926 + 8u);
            uint r14_926 = NTRModern.ARM9.Memory.Read32(r15_926 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_926, 4, false);
            ctx.R13 = r13_926 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_926, (r14_926 & 1u) != 0u);
            // A popped address equal to the entry R14 is the normal return. Any other address that
            // matches a label here is jumped to directly. Any other address inside this routine
            // raises JumpError, and addresses outside it go through IndirectJump and then
            // TailJump.
            if ((r14_926 & ~1u) != savedThumbMode) {
                uint tmp12 = r14_926 & ~1u;
                if (tmp12 <= 0x0200A900u) {
                    switch (tmp12) {
                        case 0x0200A8FE: { goto L_0200A8FE; }
                        case 0x0200A900: { goto L_0200A900; }
                        default: break;
                    }
                } else {
                    switch (tmp12) {
                        case 0x0200A90A: { goto L_0200A90A; }
                        case 0x0200A922: { goto L_0200A922; }
                        case 0x0200A926: { goto L_0200A926; }
                        default: break;
                    }
                }
                // The unsigned subtraction is a range check, since 0x0200A8DA + 82 = 0x0200A92C.
                // For example, 0x0200A910 gives 0x36 < 82 and throws, while 0x0200A92C gives
                // exactly 82 and falls through to IndirectJump.
                if ((r14_926 & ~1u) - 0x0200A8DAu < 82u) { throw Recomp.JumpError("FUN_0200A8D8", 0x0200A908u, r14_926); }
                uint do_926 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_926);
                LibRecomp.ARM9.Recomp.TailJump(ctx, do_926, savedThumbMode);
            }
            // 0xFFFFFFDF clears CPSR bit 5 (T), which is then set from bit 0 of the return address.
            // An odd return address sets T and an even one clears it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_926 & 1u) << 5), 255);
            return;
            // Reached when the masked R1 is not 17; on the fall-through path R0 still holds the
            // masked value.
            L_0200A90A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A900, 2, true);
            uint r0_929 = ctx.R0;
            uint tmp13 = 2u;
            uint tmp14 = r0_929 - tmp13;
            ctx.N = (int)(tmp14) < 0;
            ctx.Z = tmp14 == 0u;
            ctx.C = r0_929 >= tmp13;
            ctx.V = (int)((r0_929 ^ tmp13) & (r0_929 ^ tmp14)) < 0;
            // Any masked value other than 2 goes to the FUN_02004C7C call at L_0200A922.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200A922, true);
                goto L_0200A922;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A900, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200A928);
            // Increments the word at 0x021166A0, wrapping at 2^32, and then clears the word at
            // base+4 that the 17 path sets to 1 and FUN_0200A92C reads.
            ctx.R0 = 0x021166A0u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint tmp15 = ctx.R1;
            uint tmp16 = 1u;
            uint tmp17 = tmp15 + tmp16;
            ctx.C = tmp17 < tmp15;
            ctx.V = (int)((tmp15 ^ tmp17) & (tmp16 ^ tmp17)) < 0;
            ctx.R1 = tmp17;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // R1 is already 0 from the clearing store, so FUN_02009B5C receives R0 = 2 and R1 = 0.
            uint tmp18 = 2u;
            ctx.N = (int)(tmp18) < 0;
            ctx.Z = tmp18 == 0u;
            ctx.R0 = tmp18;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02009B5C, true);
            ctx.R14 = 0x0200A921;
            Recomp.PushActiveCall(0x0200A920);
            Funcs.FUN_02009B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A920)) { return; }
            L_0200A920:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A920, 1, true);
            // This epilogue pops and dispatches the return address the same way as the one after
            // FUN_0200A938.
            uint r13_933 = ctx.R13;
            uint r15_933 = r13_933;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(r15_933);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(r15_933 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(r15_933 + 8u);
            uint r14_933 = NTRModern.ARM9.Memory.Read32(r15_933 + 12u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_933, 4, false);
            ctx.R13 = r13_933 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_933, (r14_933 & 1u) != 0u);
            if ((r14_933 & ~1u) != savedThumbMode) {
                uint tmp19 = r14_933 & ~1u;
                if (tmp19 <= 0x0200A900u) {
                    switch (tmp19) {
                        case 0x0200A8FE: { goto L_0200A8FE; }
                        case 0x0200A900: { goto L_0200A900; }
                        default: break;
                    }
                } else {
                    switch (tmp19) {
                        case 0x0200A90A: { goto L_0200A90A; }
                        case 0x0200A922: { goto L_0200A922; }
                        case 0x0200A926: { goto L_0200A926; }
                        default: break;
                    }
                }
                if ((r14_933 & ~1u) - 0x0200A8DAu < 82u) { throw Recomp.JumpError("FUN_0200A8D8", 0x0200A920u, r14_933); }
                uint do_933 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_933);
                LibRecomp.ARM9.Recomp.TailJump(ctx, do_933, savedThumbMode);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_933 & 1u) << 5), 255);
            return;
            L_0200A922:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A920, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004C7C, true);
            ctx.R14 = 0x0200A927;
            Recomp.PushActiveCall(0x0200A926);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A926)) { return; }
            L_0200A926:
            uint r13_935;
            uint r15_935;
            uint r14_935;
            uint tmp21;
            // Epilogue written as a loop: a popped address of 0x0200A926 would mean running this
            // same pop again, so the while condition repeats it instead of using a goto. A match
            // with savedThumbMode exits to L_0200A930.
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200A920, 1, true);
                r13_935 = ctx.R13;
                r15_935 = r13_935;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r15_935);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r15_935 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r15_935 + 8u);
                r14_935 = NTRModern.ARM9.Memory.Read32(r15_935 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r15_935, 4, false);
                ctx.R13 = r13_935 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_935, (r14_935 & 1u) != 0u);
                if ((r14_935 & ~1u) == savedThumbMode) { goto L_0200A930; }
                tmp21 = r14_935 & ~1u;
                if (tmp21 <= 0x0200A900u) {
                    switch (tmp21) {
                        case 0x0200A8FE: { goto L_0200A8FE; }
                        case 0x0200A900: { goto L_0200A900; }
                        default: break;
                    }
                } else {
                    switch (tmp21) {
                        case 0x0200A90A: { goto L_0200A90A; }
                        case 0x0200A922: { goto L_0200A922; }
                        default: break;
                    }
                }
            } while (tmp21 == 0x0200A926u);
            // Uses the same 0x0200A8DA..0x0200A92B range as the other two epilogues, so an
            // unmatched address inside the routine throws.
            if ((r14_935 & ~1u) - 0x0200A8DAu < 82u) { throw Recomp.JumpError("FUN_0200A8D8", 0x0200A926u, r14_935); }
            uint do_935 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_935);
            LibRecomp.ARM9.Recomp.TailJump(ctx, do_935, savedThumbMode);
            L_0200A930:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_935 & 1u) << 5), 255);
        }
    }
}

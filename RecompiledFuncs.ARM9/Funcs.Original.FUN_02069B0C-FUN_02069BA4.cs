/*
 * Six ARM9 Thumb routines run against a RecompContext register file, charging fetch, jump and
 * multi-word transfer cycles to the Scheduler and handling events when the cycle count reaches the
 * next event. Routines that call others first push registers with R14 onto the emulated stack.
 * Each call sets R14 to a Thumb resume address, and the routine returns by popping the saved R14.
 * The two leaf routines return straight through R14. Every call site is wrapped in
 * PushActiveCall/PopActiveCall and has a resume point, so a pending resume can re-enter after that
 * call and an unwind either stops there or returns. The routines subtract one word triple from
 * another in place, call FUN_0202CBE8 on each of three consecutive word addresses and store the
 * results, or copy a pair of words.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.Intrinsics;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Moves the incoming R0 into R4 and passes it in R0 first to FUN_020250AC and then to
            /// FUN_0205799C, then returns it in R0. R4 and the return address are kept in an 8-byte
            /// frame at SP-8 meanwhile.
            /// </summary>
            public static void FUN_02069B0C(RecompContext ctx) {
                Recomp.NoteEntry(0x02069b0cu);
                // Entry R14 with the Thumb bit cleared; the popped return address is compared with
                // it to tell a plain return from a redirected one.
                uint returnAddress = ctx.R14 & ~(uint)1;
                // A pending resume skips the prologue and re-enters just after the named call, so
                // the stack frame and R4 must already hold what the first pass set up.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02069b14u)) {
                        goto __gooffResume_02069b14;
                    } else if (Recomp.TakePendingResume(0x02069b1au)) {
                        goto __gooffResume_02069b1a;
                    }
                }
                // The fetch cost is added before the event check so HandleEvents sees this block's
                // cycles; within this routine events are checked only here at entry, not after
                // each call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b00u, 4, true);
                Recomp.NoteBlock(ctx, 0x02069b0cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069b0cu);
                uint b_13b7f = ctx.R13;
                // R4 goes to SP-8 and R14 to SP-4, the lower register at the lower address,
                // matching the pop at the end.
                uint spSave_13c76 = b_13b7f - 8;
                Memory.Write32(spSave_13c76, ctx.R4);
                Memory.Write32(spSave_13c76 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13c76, 2, true);
                ctx.R13 = b_13b7f - 8;
                uint op1_13d11 = ctx.R0;
                uint op2_13d12 = 0x0;
                // Adding zero acts as a flag-setting move: N and Z follow the value, while C and V
                // always end up false because the result equals op1 and op1 ^ result is zero.
                // Example: R0 = 0x80000000 sets N and clears Z.
                uint result_13d13 = op1_13d11 + op2_13d12;
                ctx.N = (int)result_13d13 < 0;
                ctx.Z = (result_13d13 == 0);
                ctx.C = (result_13d13 < op1_13d11);
                ctx.V = (int)((op1_13d11 ^ result_13d13) & (op2_13d12 ^ result_13d13)) < 0;
                ctx.R4 = result_13d13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
                // Bit 0 set marks a Thumb return; the same address without that bit is what
                // PushActiveCall and the resume label use.
                ctx.R14 = 0x02069b15u;
                Recomp.PushActiveCall(0x02069b14u);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and this call site cannot take it up, the
                // routine returns at once with its frame still on the stack; otherwise execution
                // goes on as if the call had returned normally.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b14u)) return;
                __gooffResume_02069b14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b00u, 3, true);
                // The first call's R0 result is discarded; R0 is refilled from R4 for the second
                // call.
                uint op1_13d3c = ctx.R4;
                uint op2_13d40 = 0x0;
                uint result_13d40 = op1_13d3c + op2_13d40;
                ctx.N = (int)result_13d40 < 0;
                ctx.Z = (result_13d40 == 0);
                ctx.C = (result_13d40 < op1_13d3c);
                ctx.V = (int)((op1_13d3c ^ result_13d40) & (op2_13d40 ^ result_13d40)) < 0;
                ctx.R0 = result_13d40;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799cu, true);
                ctx.R14 = 0x02069b1bu;
                Recomp.PushActiveCall(0x02069b1au);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b1au)) return;
                __gooffResume_02069b1a:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069b00u, 2, true);
                uint op1_13d44 = ctx.R4;
                uint op2_13d48 = 0x0;
                uint result_13d48 = op1_13d44 + op2_13d48;
                ctx.N = (int)result_13d48 < 0;
                ctx.Z = (result_13d48 == 0);
                ctx.C = (result_13d48 < op1_13d44);
                ctx.V = (int)((op1_13d44 ^ result_13d48) & (op2_13d48 ^ result_13d48)) < 0;
                ctx.R0 = result_13d48;
                uint b_13d53 = ctx.R13;
                uint spSave_13d54 = b_13d53;
                // The pop mirrors the push: R4 comes back from SP, the word at SP+4 becomes the
                // return target, and SP moves back up by 8.
                ctx.R4 = Memory.Read32(spSave_13d54);
                uint result_13d56 = Memory.Read32(spSave_13d54 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13d54, 2, false);
                ctx.R13 = b_13d53 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_13d56, (result_13d56 & 1u) != 0);
                // A return to anywhere other than the entry R14 is handled as an indirect jump
                // followed by a tail jump toward the entry return address.
                if ((result_13d56 & ~(uint)1) != returnAddress) {
                    // Unsigned range test: (target - 0x02069b0e) < 0x10 holds only for 0x02069b0e
                    // through 0x02069b1d, so a return into that span throws. A lower target wraps
                    // to a huge value and fails the test. Example: 0x02069b14 gives 6, which
                    // throws.
                    if (((result_13d56 & ~(uint)1) - 0x02069b0eu) < 0x10) {
                        throw Recomp.JumpError("FUN_02069B0C", 0x02069b1cu, result_13d56);
                    }
                    // R14 is read after the pop, so this is the value left in the register after
                    // the last call, not the popped return target.
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result_13d56);
                    Recomp.TailJump(ctx, retAddr, returnAddress);
                }
                // Bit 5 of the CPSR, the Thumb bit, is taken from bit 0 of the return address, with
                // 0xFF as the write mask.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((result_13d56 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Moves the incoming R0 into R4, passes it to FUN_020250AC and returns it in R0, with
            /// R4 and R14 saved in an 8-byte frame. With only one call site, the resume check wraps
            /// the whole prologue and call, so taking the resume at 0x02069b28 goes straight to the
            /// return path.
            /// </summary>
            public static void FUN_02069B20(RecompContext ctx) {
                Recomp.NoteEntry(0x02069b20u);
                uint returnAddress = ctx.R14 & ~(uint)1;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069b28u)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b20u, 4, true);
                    Recomp.NoteBlock(ctx, 0x02069b20u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069b20u);
                    uint b_13d80 = ctx.R13;
                    uint spSave_13d81 = b_13d80 - 8;
                    Memory.Write32(spSave_13d81, ctx.R4);
                    Memory.Write32(spSave_13d81 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13d81, 2, true);
                    ctx.R13 = b_13d80 - 8;
                    uint op1_13e1e = ctx.R0;
                    uint op2_13e1f = 0x0;
                    uint result_13e20 = op1_13e1e + op2_13e1f;
                    ctx.N = (int)result_13e20 < 0;
                    ctx.Z = (result_13e20 == 0);
                    ctx.C = (result_13e20 < op1_13e1e);
                    ctx.V = (int)((op1_13e1e ^ result_13e20) & (op2_13e1f ^ result_13e20)) < 0;
                    ctx.R4 = result_13e20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
                    ctx.R14 = 0x02069b29u;
                    Recomp.PushActiveCall(0x02069b28u);
                    Funcs.FUN_020250AC(ctx);
                    Recomp.PopActiveCall();
                    // An unwind that this call site does not take returns from inside the if
                    // block, skipping the pop and return path.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b28u)) return;
                }
                // Returns the argument kept in R4 and ignores the callee's R0.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069b20u, 2, true);
                uint op1_13e53 = ctx.R4;
                uint op2_13e54 = 0x0;
                uint result_13e55 = op1_13e53 + op2_13e54;
                ctx.N = (int)result_13e55 < 0;
                ctx.Z = (result_13e55 == 0);
                ctx.C = (result_13e55 < op1_13e53);
                ctx.V = (int)((op1_13e53 ^ result_13e55) & (op2_13e54 ^ result_13e55)) < 0;
                ctx.R0 = result_13e55;
                uint b_13e58 = ctx.R13;
                uint spSave_13e59 = b_13e58;
                ctx.R4 = Memory.Read32(spSave_13e59);
                uint result_13e5b = Memory.Read32(spSave_13e59 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13e59, 2, false);
                ctx.R13 = b_13e58 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_13e5b, (result_13e5b & 1u) != 0);
                if ((result_13e5b & ~(uint)1) != returnAddress) {
                    // Covers 0x02069b22 through 0x02069b2b; a return into that span throws
                    // JumpError.
                    if (((result_13e5b & ~(uint)1) - 0x02069b22u) < 0xa) {
                        throw Recomp.JumpError("FUN_02069B20", 0x02069b2au, result_13e5b);
                    }
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result_13e5b);
                    Recomp.TailJump(ctx, retAddr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((result_13e5b & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Calls FUN_0202CBE8 three times with R0 set to the entry R1, R1+4 and R1+8 and with
            /// R1 set to the entry R2 each time. The three R0 results are written to the entry R0,
            /// R0+4 and R0+8. The 32-byte frame saves R0–R6 and R14. Each result overwrites the
            /// saved R0, R1 or R2 slot, so the final pop returns the results in R0–R2 instead of
            /// the original arguments. A resume may enter after any of the three calls.
            /// </summary>
            public static void FUN_02069B2C(RecompContext ctx) {
                Recomp.NoteEntry(0x02069b2cu);
                uint returnAddress = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02069b3cu)) {
                        goto __gooffResume_02069b3c;
                    } else if (Recomp.TakePendingResume(0x02069b46u)) {
                        goto __gooffResume_02069b46;
                    } else if (Recomp.TakePendingResume(0x02069b52u)) {
                        goto __gooffResume_02069b52;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b20u, 8, true);
                Recomp.NoteBlock(ctx, 0x02069b2cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069b2cu);
                uint b_13dbf = ctx.R13;
                // Frame layout from lowest address: R0, R1, R2, R3, R4, R5, R6, R14 at SP-32
                // through SP-4; after the push, slots 0 to 2 also serve as result storage.
                uint spSave_13dc0 = b_13dbf - 32;
                Memory.Write32(spSave_13dc0, ctx.R0);
                Memory.Write32(spSave_13dc0 + 4, ctx.R1);
                Memory.Write32(spSave_13dc0 + 8, ctx.R2);
                Memory.Write32(spSave_13dc0 + 12, ctx.R3);
                Memory.Write32(spSave_13dc0 + 16, ctx.R4);
                Memory.Write32(spSave_13dc0 + 20, ctx.R5);
                Memory.Write32(spSave_13dc0 + 24, ctx.R6);
                Memory.Write32(spSave_13dc0 + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13dc0, 8, true);
                ctx.R13 = b_13dbf - 32;
                // R4 holds the address passed to each call (entry R1), R6 holds the shared second
                // argument (entry R2), and R5 holds where results go (entry R0). R0 = R4 sets up
                // the first call.
                ctx.R4 = ctx.R1;
                ctx.R6 = ctx.R2;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R4;
                uint op1_13e9b = ctx.R6;
                uint op2_13e9c = 0x0;
                uint result_13e9d = op1_13e9b + op2_13e9c;
                ctx.N = (int)result_13e9d < 0;
                ctx.Z = (result_13e9d == 0);
                ctx.C = (result_13e9d < op1_13e9b);
                ctx.V = (int)((op1_13e9b ^ result_13e9d) & (op2_13e9c ^ result_13e9d)) < 0;
                ctx.R1 = result_13e9d;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbe8u, true);
                ctx.R14 = 0x02069b3du;
                Recomp.PushActiveCall(0x02069b3cu);
                Funcs.FUN_0202CBE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b3cu)) return;
                __gooffResume_02069b3c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b20u, 2, true) + CPUTiming.FetchCycles(0x02069b40u, 3, true);
                // The first result goes to SP+0, over the saved R0.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R4 + 4;
                uint op1_13ea7 = ctx.R6;
                uint op2_13ea8 = 0x0;
                uint result_13ea8 = op1_13ea7 + op2_13ea8;
                ctx.N = (int)result_13ea8 < 0;
                ctx.Z = (result_13ea8 == 0);
                ctx.C = (result_13ea8 < op1_13ea7);
                ctx.V = (int)((op1_13ea7 ^ result_13ea8) & (op2_13ea8 ^ result_13ea8)) < 0;
                ctx.R1 = result_13ea8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbe8u, true);
                ctx.R14 = 0x02069b47u;
                Recomp.PushActiveCall(0x02069b46u);
                Funcs.FUN_0202CBE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b46u)) return;
                __gooffResume_02069b46:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b40u, 6, true);
                // R4 is advanced to the entry R1+8 and left there; its entry value is restored
                // from the frame on return.
                ctx.R4 = ctx.R4 + 8;
                // The second result goes to SP+4, over the saved R1.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R4;
                uint op1_13ed8 = ctx.R6;
                uint op2_13ed9 = 0x0;
                uint result_13eda = op1_13ed8 + op2_13ed9;
                ctx.N = (int)result_13eda < 0;
                ctx.Z = (result_13eda == 0);
                ctx.C = (result_13eda < op1_13ed8);
                ctx.V = (int)((op1_13ed8 ^ result_13eda) & (op2_13ed9 ^ result_13eda)) < 0;
                ctx.R1 = result_13eda;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbe8u, true);
                ctx.R14 = 0x02069b53u;
                Recomp.PushActiveCall(0x02069b52u);
                Funcs.FUN_0202CBE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b52u)) return;
                __gooffResume_02069b52:
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02069b40u, 7, true);
                // R2 = SP lets the two-word load below walk the result slots; afterwards R2 = SP+8
                // points at the third result.
                ctx.R2 = ctx.R13;
                // The third result goes to SP+8, over the saved R2.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint b_13ee4 = ctx.R2;
                uint spSave_13ee5 = b_13ee4;
                ctx.R0 = Memory.Read32(spSave_13ee5);
                ctx.R1 = Memory.Read32(spSave_13ee5 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13ee5, 2, false);
                ctx.R2 = b_13ee4 + 8;
                // Stores results one and two at the entry R0 and R0+4, then advances R5 to R0+8
                // for the third.
                uint b_13eed = ctx.R5;
                uint spSave_13eee = b_13eed;
                Memory.Write32(spSave_13eee, ctx.R0);
                Memory.Write32(spSave_13eee + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13eee, 2, true);
                ctx.R5 = b_13eed + 8;
                // The third result is read back through R2 (SP+8) and stored at the entry R0+8.
                ctx.R0 = Loads.Word(ctx.R2);
                Memory.Write32(ctx.R5, ctx.R0);
                uint b_13efa = ctx.R13;
                uint spSave_13efb = b_13efa;
                // R3–R6 come back as saved at entry, but R0–R2 now hold the three results because
                // their slots were overwritten.
                ctx.R0 = Memory.Read32(spSave_13efb);
                ctx.R1 = Memory.Read32(spSave_13efb + 4);
                ctx.R2 = Memory.Read32(spSave_13efb + 8);
                ctx.R3 = Memory.Read32(spSave_13efb + 12);
                ctx.R4 = Memory.Read32(spSave_13efb + 16);
                ctx.R5 = Memory.Read32(spSave_13efb + 20);
                ctx.R6 = Memory.Read32(spSave_13efb + 24);
                uint result_13efe = Memory.Read32(spSave_13efb + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13efb, 8, false);
                ctx.R13 = b_13efa + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_13efe, (result_13efe & 1u) != 0);
                if ((result_13efe & ~(uint)1) != returnAddress) {
                    // Covers 0x02069b2e through 0x02069b5f.
                    if (((result_13efe & ~(uint)1) - 0x02069b2eu) < 0x32) {
                        throw Recomp.JumpError("FUN_02069B2C", 0x02069b5eu, result_13efe);
                    }
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result_13efe);
                    Recomp.TailJump(ctx, retAddr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((result_13efe & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Subtracts the three words at R1 from the three at R0, word by word, writing each
            /// difference back to R0, R0+4 and R0+8. No stack is used, R14 is the return target,
            /// and R1–R3 are clobbered. Example: {10, 5, 3} minus {4, 7, 3} leaves {6, 0xFFFFFFFE,
            /// 0}, with Z and C set by the last subtraction and R1 left at 0.
            /// </summary>
            public static void FUN_02069B60(RecompContext ctx) {
                Recomp.NoteEntry(0x02069b60u);
                uint returnAddress = ctx.R14 & ~(uint)1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b60u, 13, true);
                Recomp.NoteBlock(ctx, 0x02069b60u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069b60u);
                // Each pair is loaded before its difference is stored, so when R0 and R1 are the
                // same address every word becomes 0.
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R1);
                ctx.R2 = ctx.R3 - ctx.R2;
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                ctx.R3 = Loads.Word(ctx.R0 + 4);
                // R1 is overwritten with the third subtrahend before any store to R0+8, so the
                // pointer in R1 is gone from here on.
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                ctx.R2 = ctx.R3 - ctx.R2;
                Memory.Write32(ctx.R0 + 4, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                uint op1_13f94 = ctx.R2;
                uint op2_13f95 = ctx.R1;
                uint result_13f96 = op1_13f94 - op2_13f95;
                ctx.N = (int)result_13f96 < 0;
                ctx.Z = (result_13f96 == 0);
                // C is the no-borrow flag, set when op1 >= op2 unsigned. V is set when the
                // operands differ in sign and the result's sign differs from op1.
                ctx.C = (op1_13f94 >= op2_13f95);
                ctx.V = (int)((op1_13f94 ^ op2_13f95) & (op1_13f94 ^ result_13f96)) < 0;
                ctx.R1 = result_13f96;
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                // Leaf return: the target is R14 itself, not a value from the stack.
                uint result_13f9c = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_13f9c, (result_13f9c & 1u) != 0);
                if ((result_13f9c & ~(uint)1) != returnAddress) {
                    if (((result_13f9c & ~(uint)1) - 0x02069b62u) < 0x18) {
                        throw Recomp.JumpError("FUN_02069B60", 0x02069b78u, result_13f9c);
                    }
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result_13f9c);
                    Recomp.TailJump(ctx, retAddr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Replaces each of the words at R0, R0+4 and R0+8 with the R0 result of FUN_0202CBE8.
            /// Each call gets that word's address in R0 and the entry R1 in R1, and the entry R0 is
            /// returned in R0. R3, R4, R5 and R14 are saved in a 16-byte frame, and R5 (base
            /// address) and R4 (shared argument) survive the calls. A resume may enter after any of
            /// the three calls.
            /// </summary>
            public static void FUN_02069B7C(RecompContext ctx) {
                Recomp.NoteEntry(0x02069b7cu);
                uint returnAddress = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02069b86u)) {
                        goto __gooffResume_02069b86;
                    } else if (Recomp.TakePendingResume(0x02069b90u)) {
                        goto __gooffResume_02069b90;
                    } else if (Recomp.TakePendingResume(0x02069b9cu)) {
                        goto __gooffResume_02069b9c;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b60u, 2, true) + CPUTiming.FetchCycles(0x02069b80u, 3, true);
                Recomp.NoteBlock(ctx, 0x02069b7cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069b7cu);
                uint b_13f5c = ctx.R13;
                uint spSave_13f5d = b_13f5c - 16;
                Memory.Write32(spSave_13f5d, ctx.R3);
                Memory.Write32(spSave_13f5d + 4, ctx.R4);
                Memory.Write32(spSave_13f5d + 8, ctx.R5);
                Memory.Write32(spSave_13f5d + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_13f5d, 4, true);
                ctx.R13 = b_13f5c - 16;
                // R0 is already the first call's address argument, so it is left unchanged before
                // the call.
                ctx.R5 = ctx.R0;
                uint op1_13f9f = ctx.R1;
                uint op2_13fa0 = 0x0;
                uint result_13fa1 = op1_13f9f + op2_13fa0;
                ctx.N = (int)result_13fa1 < 0;
                ctx.Z = (result_13fa1 == 0);
                ctx.C = (result_13fa1 < op1_13f9f);
                ctx.V = (int)((op1_13f9f ^ result_13fa1) & (op2_13fa0 ^ result_13fa1)) < 0;
                ctx.R4 = result_13fa1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbe8u, true);
                ctx.R14 = 0x02069b87u;
                Recomp.PushActiveCall(0x02069b86u);
                Funcs.FUN_0202CBE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b86u)) return;
                __gooffResume_02069b86:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b80u, 5, true);
                // Each result is stored before R0 is rebuilt as the next address, since the call
                // returns its result in R0.
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = ctx.R5 + 4;
                uint op1_13fd3 = ctx.R4;
                uint op2_13fd4 = 0x0;
                uint result_13fd4 = op1_13fd3 + op2_13fd4;
                ctx.N = (int)result_13fd4 < 0;
                ctx.Z = (result_13fd4 == 0);
                ctx.C = (result_13fd4 < op1_13fd3);
                ctx.V = (int)((op1_13fd3 ^ result_13fd4) & (op2_13fd4 ^ result_13fd4)) < 0;
                ctx.R1 = result_13fd4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbe8u, true);
                ctx.R14 = 0x02069b91u;
                Recomp.PushActiveCall(0x02069b90u);
                Funcs.FUN_0202CBE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b90u)) return;
                __gooffResume_02069b90:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069b80u, 6, true);
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 8;
                uint op1_14008 = ctx.R4;
                uint op2_14009 = 0x0;
                uint result_1400a = op1_14008 + op2_14009;
                ctx.N = (int)result_1400a < 0;
                ctx.Z = (result_1400a == 0);
                ctx.C = (result_1400a < op1_14008);
                ctx.V = (int)((op1_14008 ^ result_1400a) & (op2_14009 ^ result_1400a)) < 0;
                ctx.R1 = result_1400a;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbe8u, true);
                ctx.R14 = 0x02069b9du;
                Recomp.PushActiveCall(0x02069b9cu);
                Funcs.FUN_0202CBE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069b9cu)) return;
                __gooffResume_02069b9c:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069b80u, 2, true) + CPUTiming.FetchCycles(0x02069ba0u, 1, true);
                Memory.Write32(ctx.R5 + 8, ctx.R0);
                // Flag-setting move of the base address into R0, the returned value.
                uint op1_14023 = ctx.R5;
                uint op2_14024 = 0x0;
                uint result_14025 = op1_14023 + op2_14024;
                ctx.N = (int)result_14025 < 0;
                ctx.Z = (result_14025 == 0);
                ctx.C = (result_14025 < op1_14023);
                ctx.V = (int)((op1_14023 ^ result_14025) & (op2_14024 ^ result_14025)) < 0;
                ctx.R0 = result_14025;
                uint b_1402d = ctx.R13;
                uint spSave_1402e = b_1402d;
                // R3 is restored as well, so the caller's R3 survives the three calls.
                ctx.R3 = Memory.Read32(spSave_1402e);
                ctx.R4 = Memory.Read32(spSave_1402e + 4);
                ctx.R5 = Memory.Read32(spSave_1402e + 8);
                uint result_14031 = Memory.Read32(spSave_1402e + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spSave_1402e, 4, false);
                ctx.R13 = b_1402d + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_14031, (result_14031 & 1u) != 0);
                if ((result_14031 & ~(uint)1) != returnAddress) {
                    // Covers 0x02069b7e through 0x02069ba1.
                    if (((result_14031 & ~(uint)1) - 0x02069b7eu) < 0x24) {
                        throw Recomp.JumpError("FUN_02069B7C", 0x02069ba0u, result_14031);
                    }
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result_14031);
                    Recomp.TailJump(ctx, retAddr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((result_14031 & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Copies the two words at R1 and R1+4 to R0 and R0+4, leaves R0 and the flags
            /// unchanged and clobbers R1 and R2. Both words are loaded before either store, so
            /// equal or overlapping pointers still copy the pair as it was read.
            /// </summary>
            public static void FUN_02069BA4(RecompContext ctx) {
                Recomp.NoteEntry(0x02069ba4u);
                uint returnAddress = ctx.R14 & ~(uint)1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069ba0u, 5, true);
                Recomp.NoteBlock(ctx, 0x02069ba4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069ba4u);
                ctx.R2 = Loads.Word(ctx.R1);
                ctx.R1 = Loads.Word(ctx.R1 + 4);
                Memory.Write32(ctx.R0, ctx.R2);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                uint result_14084 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_14084, (result_14084 & 1u) != 0);
                if ((result_14084 & ~(uint)1) != returnAddress) {
                    if (((result_14084 & ~(uint)1) - 0x02069ba6u) < 0x8) {
                        throw Recomp.JumpError("FUN_02069BA4", 0x02069bacu, result_14084);
                    }
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, result_14084);
                    Recomp.TailJump(ctx, retAddr, returnAddress);
                }
                // The Thumb bit follows bit 0 of R14 directly, as in the other leaf routine.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

        }

    }
}

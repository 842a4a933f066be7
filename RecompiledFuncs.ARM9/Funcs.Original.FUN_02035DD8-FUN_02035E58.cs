/*
 * Two ARM9 Thumb routines are modelled over a RecompContext register file and an emulated stack.
 * Each one charges fetch, jump and memory cycles to the shared Cycles counter as it runs. Both
 * save registers, reserve a 16-byte frame, call FUN_020A532C and fill the frame with its result
 * and the caller's R0. They then query FUN_02032D04 with that frame and pass the answers, together
 * with the word at 0x0219C0D0 plus 16, to FUN_020BDC98. FUN_02035DD8 runs one of two helper chains
 * on a word found through that result, while FUN_02035E58 sets or clears bit 0 of a halfword
 * there. Both leave R0 = 0 and end by popping a PC that either returns or is dispatched.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 as input, keeps it in R5 and writes it into the frame. On the return path
            /// R0 is always 0. Each nested call can be re-entered at its labelled return point when
            /// a resume is pending.
            /// </summary>
            public static void FUN_02035DD8(RecompContext ctx) {
                NoteEntry(0x02035DD8);
                // Entry LR with its Thumb bit cleared, e.g. LR 0x02001235 gives 0x02001234. The
                // epilogue compares the popped PC with it to tell a plain return from any other
                // jump.
                uint returnTarget = ctx.R14 & ~1u;

                // When a resume is pending, each labelled return address is offered in turn. The
                // first one TakePendingResume accepts jumps straight into the body, so the
                // prologue's stores and stack adjustments are not repeated.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02035DE2)) goto ResumePoint_02035DE2;
                    if (TakePendingResume(0x02035DF6)) goto ResumePoint_02035DF6;
                    if (TakePendingResume(0x02035E04)) goto ResumePoint_02035E04;
                    if (TakePendingResume(0x02035E14)) goto ResumePoint_02035E14;
                    if (TakePendingResume(0x02035E28)) goto ResumePoint_02035E28;
                    if (TakePendingResume(0x02035E30)) goto ResumePoint_02035E30;
                    if (TakePendingResume(0x02035E32)) goto ResumePoint_02035E32;
                    if (TakePendingResume(0x02035E3C)) goto ResumePoint_02035E3C;
                    if (TakePendingResume(0x02035E44)) goto ResumePoint_02035E44;
                    if (TakePendingResume(0x02035E48)) goto ResumePoint_02035E48;
                }
                // Charges the fetch cost of the opening instructions and records the block. The
                // scheduler then gets to run any event already due before the body starts.
                Cycles += (long)(FetchCycles(0x02035DC0, 4, thumb: true) + FetchCycles(0x02035DE0, 1, thumb: true));
                NoteBlock(ctx, 0x02035DD8);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02035DD8);

                // Pushes R3–R7 and LR as six consecutive words below SP, with R3 at the lowest
                // address. SequentialSaving then credits back cycles for the burst. For example,
                // SP 0x02100000 gives a save area from 0x020FFFE8 through 0x020FFFFF.
                uint tmp = ctx.R13;
                uint addr = tmp - 24u;
                Write32(addr, ctx.R3);
                Write32(addr + 4u, ctx.R4);
                Write32(addr + 8u, ctx.R5);
                Write32(addr + 12u, ctx.R6);
                Write32(addr + 16u, ctx.R7);
                Write32(addr + 20u, ctx.R14);
                Cycles -= (long)SequentialSaving(addr, 6, true);
                ctx.R13 = tmp - 24u;
                // A further 16 bytes become the local frame, and R13 points at its first word. The
                // epilogue undoes both adjustments in reverse order.
                ctx.R13 = ctx.R13 - 16u;
                // R5 = R0 is done as an add of zero. N and Z follow the value, while C and V
                // always come out false, the same flags a flag-setting move gives.
                uint a = ctx.R0;
                uint b = 0u;
                uint res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R5 = res;
                // Every call uses the same pattern: charge the branch, set LR to the return
                // address with bit 0 set for Thumb, record the call site and run the callee.
                // Afterwards, if an unwind is in progress, the routine either continues here when
                // TryResumeAt accepts this site or returns at once.
                Cycles += (long)JumpCycles(0x020A532C, thumb: true);
                ctx.R14 = 0x02035DE3;
                PushActiveCall(0x02035DE2);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035DE2)) return; }
ResumePoint_02035DE2: ;
                Cycles += (long)FetchCycles(0x02035DE0, 10, thumb: true);
                // R4 keeps the frame address for the following queries. The frame words become [0]
                // = FUN_020A532C's result, [1] = incoming R0, [2] = the same result and [3] =
                // incoming R0.
                ctx.R4 = ctx.R13;
                uint addr_02035DE6 = ctx.R13 + 8;
                Write32(addr_02035DE6, ctx.R0);
                Write32(ctx.R13, ctx.R0);
                uint a_1 = ctx.R4;
                uint b_1 = 0u;
                uint res_1 = a_1 + b_1;
                ctx.C = res_1 < a_1;
                ctx.V = (int)((a_1 ^ res_1) & (b_1 ^ res_1)) < 0;
                ctx.R0 = res_1;
                ctx.R1 = 0u;
                uint addr_02035DF8 = ctx.R13 + 12;
                Write32(addr_02035DF8, ctx.R5);
                Write32(ctx.R13 + 4u, ctx.R5);
                // R7 = 0 is later used for zero arguments to the helper calls. Its move also sets
                // N and Z for the value 0.
                uint res_2 = 0u;
                ctx.N = (int)res_2 < 0;
                ctx.Z = res_2 == 0;
                ctx.R7 = res_2;
                Cycles += (long)JumpCycles(0x02032D04, thumb: true);
                ctx.R14 = 0x02035DF7;
                PushActiveCall(0x02035DF6);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035DF6)) return; }
ResumePoint_02035DF6: ;
                Cycles += (long)(FetchCycles(0x02035DE0, 5, thumb: true) + FetchCycles(0x02035E00, 2, thumb: true));
                // Keeps only the low 16 bits of the first FUN_02032D04 result, e.g. 0x00012345
                // becomes 0x2345. R5 carries this value as the third argument of FUN_020BDC98.
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                uint a_2 = ctx.R4;
                uint b_2 = 0u;
                uint res_3 = a_2 + b_2;
                ctx.C = res_3 < a_2;
                ctx.V = (int)((a_2 ^ res_3) & (b_2 ^ res_3)) < 0;
                ctx.R0 = res_3;
                // Second query of the same frame, this time with R1 = 1. R6 = 1 is kept for the
                // branch that later passes 1 to FUN_02032AA8.
                ctx.R1 = 1u;
                uint res_4 = 1u;
                ctx.N = (int)res_4 < 0;
                ctx.Z = res_4 == 0;
                ctx.R6 = res_4;
                Cycles += (long)JumpCycles(0x02032D04, thumb: true);
                ctx.R14 = 0x02035E05;
                PushActiveCall(0x02035E04);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E04)) return; }
ResumePoint_02035E04: ;
                Cycles += (long)FetchCycles(0x02035E00, 8, thumb: true);
                // R4 keeps the full second result, which is tested later only for zero versus
                // non-zero.
                ctx.R4 = ctx.R0;
                Cycles += (long)ReadWordCycles(0x02035E50);
                // Arguments for FUN_020BDC98 are R0 = the word stored at 0x0219C0D0 plus 16, R1 =
                // 4100 and R2 = the 16-bit value from the first query.
                ctx.R0 = 0x0219C0D0u;
                Cycles += (long)ReadWordCycles(0x02035E54);
                ctx.R1 = 4100u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R5;
                uint a_3 = ctx.R0;
                uint b_3 = 16u;
                uint res_5 = a_3 + b_3;
                ctx.N = (int)res_5 < 0;
                ctx.Z = res_5 == 0;
                ctx.C = res_5 < a_3;
                ctx.V = (int)((a_3 ^ res_5) & (b_3 ^ res_5)) < 0;
                ctx.R0 = res_5;
                Cycles += (long)JumpCycles(0x020BDC98, thumb: true);
                ctx.R14 = 0x02035E15;
                PushActiveCall(0x02035E14);
                Funcs.FUN_020BDC98(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E14)) return; }
ResumePoint_02035E14: ;
                Cycles += (long)FetchCycles(0x02035E00, 2, thumb: true);
                // A zero result skips every remaining call and goes straight to the epilogue, so
                // R0 = 0 is returned without reading through the result.
                uint x = ctx.R0;
                uint y = 0u;
                uint res_6 = x - y;
                ctx.Z = res_6 == 0;
                ctx.C = x >= y;
                ctx.V = (int)((x ^ y) & (x ^ res_6)) < 0;
                if (ctx.Z) { Cycles += (long)JumpCycles(0x02035E48, thumb: true); goto ResumePoint_02035E48; }
                Cycles += (long)FetchCycles(0x02035E00, 3, thumb: true);
                // A non-zero result is used as an address. The word at offset 40 becomes R5, the
                // first argument of every later helper call.
                ctx.R5 = Loads.Word(ctx.R0 + 40u);
                uint x_1 = ctx.R4;
                ctx.Z = x_1 == 0;
                // The second query picks the chain. Non-zero R4 calls FUN_02032AA8(R5, 1, 0) then
                // FUN_020C0A34(R5, 7), while zero calls FUN_02032AA8(R5, 0, 0) then
                // FUN_020C0294(R5, 0). Both chains end at FUN_02060100.
                if (ctx.Z) { Cycles += (long)JumpCycles(0x02035E32, thumb: true); goto ResumePoint_02035E32; }
                Cycles += (long)(FetchCycles(0x02035E00, 1, thumb: true) + FetchCycles(0x02035E20, 4, thumb: true));
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R6;
                uint a_4 = ctx.R7;
                uint b_4 = 0;
                uint res_7 = a_4 + b_4;
                ctx.N = (int)res_7 < 0;
                ctx.Z = res_7 == 0;
                ctx.C = res_7 < a_4;
                ctx.V = (int)((a_4 ^ res_7) & (b_4 ^ res_7)) < 0;
                ctx.R2 = res_7;
                Cycles += (long)JumpCycles(0x02032AA8, thumb: true);
                ctx.R14 = 0x02035E29;
                PushActiveCall(0x02035E28);
                Funcs.FUN_02032AA8(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E28)) return; }
ResumePoint_02035E28: ;
                Cycles += (long)FetchCycles(0x02035E20, 4, thumb: true);
                uint a_5 = ctx.R5;
                uint b_5 = 0;
                uint res_8 = a_5 + b_5;
                ctx.C = res_8 < a_5;
                ctx.V = (int)((a_5 ^ res_8) & (b_5 ^ res_8)) < 0;
                ctx.R0 = res_8;
                uint res_9 = 7u;
                ctx.N = (int)res_9 < 0;
                ctx.Z = res_9 == 0;
                ctx.R1 = res_9;
                Cycles += (long)JumpCycles(0x020C0A34, thumb: true);
                ctx.R14 = 0x02035E31;
                PushActiveCall(0x02035E30);
                Funcs.FUN_020C0A34(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E30)) return; }
ResumePoint_02035E30: ;
                Cycles += (long)FetchCycles(0x02035E20, 1, thumb: true);
                // Skips the zero-case chain and joins it at the shared FUN_02060100 call.
                Cycles += (long)JumpCycles(0x02035E44, thumb: true);
                goto ResumePoint_02035E44;
// Zero-case chain, reached from the R4 test or from the epilogue dispatch when the popped PC is
// 0x02035E32.
ResumePoint_02035E32: ;
                Cycles += (long)FetchCycles(0x02035E20, 5, thumb: true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R7;
                uint a_6 = ctx.R7;
                uint b_6 = 0;
                uint res_10 = a_6 + b_6;
                ctx.N = (int)res_10 < 0;
                ctx.Z = res_10 == 0;
                ctx.C = res_10 < a_6;
                ctx.V = (int)((a_6 ^ res_10) & (b_6 ^ res_10)) < 0;
                ctx.R2 = res_10;
                Cycles += (long)JumpCycles(0x02032AA8, thumb: true);
                ctx.R14 = 0x02035E3D;
                PushActiveCall(0x02035E3C);
                Funcs.FUN_02032AA8(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E3C)) return; }
ResumePoint_02035E3C: ;
                Cycles += (long)(FetchCycles(0x02035E20, 2, thumb: true) + FetchCycles(0x02035E40, 2, thumb: true));
                ctx.R0 = ctx.R5;
                uint a_7 = ctx.R7;
                uint b_7 = 0;
                uint res_11 = a_7 + b_7;
                ctx.N = (int)res_11 < 0;
                ctx.Z = res_11 == 0;
                ctx.C = res_11 < a_7;
                ctx.V = (int)((a_7 ^ res_11) & (b_7 ^ res_11)) < 0;
                ctx.R1 = res_11;
                Cycles += (long)JumpCycles(0x020C0294, thumb: true);
                ctx.R14 = 0x02035E45;
                PushActiveCall(0x02035E44);
                Funcs.FUN_020C0294(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E44)) return; }
ResumePoint_02035E44: ;
                // Shared tail: FUN_02060100 receives whatever R0 the preceding helper left. Its
                // result is not kept, because the epilogue sets R0 to 0.
                Cycles += (long)FetchCycles(0x02035E40, 2, thumb: true);
                Cycles += (long)JumpCycles(0x02060100, thumb: true);
                ctx.R14 = 0x02035E49;
                PushActiveCall(0x02035E48);
                Funcs.FUN_02060100(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E48)) return; }
// Epilogue: set R0 = 0, drop the frame, reload R3–R7 and take the saved LR as the next PC. The
// loop re-runs when that PC is this epilogue's own address, and the switch jumps back for the two
// other in-routine targets.
ResumePoint_02035E48: ;
                uint _t_02035E46;
                uint _target_02035E46;
                do
                {
                    Cycles += (long)(1 + FetchCycles(0x02035E40, 3, thumb: true));
                    uint res_12 = 0u;
                    ctx.N = (int)res_12 < 0;
                    ctx.Z = res_12 == 0;
                    ctx.R0 = res_12;
                    // The 16-byte frame is released first so that the pop reads the save area
                    // written by the prologue.
                    ctx.R13 = ctx.R13 + 16u;
                    uint addr_02035E46 = ctx.R13;
                    uint addr_02035E46_1 = addr_02035E46;
                    ctx.R3 = Read32(addr_02035E46_1); ctx.R4 = Read32(addr_02035E46_1 + 4u); ctx.R5 = Read32(addr_02035E46_1 + 8u); ctx.R6 = Read32(addr_02035E46_1 + 12u); ctx.R7 = Read32(addr_02035E46_1 + 16u);
                    _t_02035E46 = Read32(addr_02035E46_1 + 20u);
                    // After the six-word load, SequentialSaving credits cycles back for the burst,
                    // mirroring the prologue's store.
                    Cycles -= (long)SequentialSaving(addr_02035E46_1, 6, false);
                    ctx.R13 = addr_02035E46 + 24u;
                    Cycles += (long)JumpCycles(_t_02035E46, thumb: (_t_02035E46 & 1u) != 0u);
                    // A popped PC that equals the LR this routine was entered with (Thumb bit
                    // cleared) is a plain return. The T bit (0x20) of CPSR is then rewritten from
                    // bit 0 of the popped return address.
                    if ((_t_02035E46 & ~1u) == returnTarget) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t_02035E46 & 1u) << 5), 0x000000FF);
                        return;
                    }
                    // Bit 0 only selects Thumb state, so it is cleared before comparing with
                    // in-routine addresses. For example, 0x02035E45 matches 0x02035E44.
                    _target_02035E46 = _t_02035E46 & ~1u;
                    switch (_target_02035E46) {
                        case 0x02035E32u: goto ResumePoint_02035E32;
                        case 0x02035E44u: goto ResumePoint_02035E44;
                    }
                } while (_target_02035E46 == 0x02035E48u);
                // Any other target inside this routine's range is rejected. Unsigned subtraction
                // wraps addresses below 0x02035DDA to large values, so only 0x02035DDA through
                // 0x02035E57 throw. For example, 0x02035E10 gives 0x36, which is below 0x7E.
                if ((_t_02035E46 & ~1u) - 0x02035DDAu < 0x7Eu) throw JumpError("FUN_02035DD8", 0x02035E4C, _t_02035E46);
                // Targets outside the routine go to IndirectJump. TailJump then gets the LR saved
                // beforehand and the entry return target, and finally CPSR's T bit follows bit 0
                // of the popped PC.
                uint _savedLR = ctx.R14;
                IndirectJump(ctx, _t_02035E46);
                TailJump(ctx, _savedLR, returnTarget);
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t_02035E46 & 1u) << 5), 0x000000FF);
            }

            /// <summary>
            /// Takes R0 as input and returns R0 = 0 on the return path. It saves only R3–R5 and LR,
            /// and it stores its outcome as a single bit in memory instead of calling helpers on
            /// the looked-up value.
            /// </summary>
            public static void FUN_02035E58(RecompContext ctx) {
                NoteEntry(0x02035E58);
                uint returnTarget = ctx.R14 & ~1u;

                // Three of these targets (0x02035E8E, 0x02035EB2 and 0x02035EC6) are branch labels
                // rather than call return points, so resuming there re-enters in the middle of a
                // block.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02035E62)) goto ResumePoint_02035E62;
                    if (TakePendingResume(0x02035E74)) goto ResumePoint_02035E74;
                    if (TakePendingResume(0x02035E8A)) goto ResumePoint_02035E8A;
                    if (TakePendingResume(0x02035E8E)) goto Label_02035E8E;
                    if (TakePendingResume(0x02035E9A)) goto ResumePoint_02035E9A;
                    if (TakePendingResume(0x02035EAC)) goto ResumePoint_02035EAC;
                    if (TakePendingResume(0x02035EB2)) goto Label_02035EB2;
                    if (TakePendingResume(0x02035EC6)) goto Label_02035EC6;
                }
                Cycles += (long)(FetchCycles(0x02035E40, 4, thumb: true) + FetchCycles(0x02035E60, 1, thumb: true));
                NoteBlock(ctx, 0x02035E58);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02035E58);

                // Pushes R3, R4, R5 and LR as four words (16 bytes), then reserves a 16-byte
                // frame. The epilogue's pop reads the same offsets back.
                uint tmp = ctx.R13;
                uint addr = tmp - 16u;
                Write32(addr, ctx.R3);
                Write32(addr + 4u, ctx.R4);
                Write32(addr + 8u, ctx.R5);
                Write32(addr + 12u, ctx.R14);
                Cycles -= (long)SequentialSaving(addr, 4, true);
                ctx.R13 = tmp - 16u;
                ctx.R13 = ctx.R13 - 16u;
                uint a = ctx.R0;
                uint b = 0u;
                uint res = a + b;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < a;
                ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R5 = res;
                Cycles += (long)JumpCycles(0x020A532C, thumb: true);
                ctx.R14 = 0x02035E63;
                PushActiveCall(0x02035E62);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E62)) return; }
ResumePoint_02035E62: ;
                Cycles += (long)FetchCycles(0x02035E60, 9, thumb: true);
                // The frame layout matches FUN_02035DD8: [0] and [2] hold FUN_020A532C's result,
                // [1] and [3] hold the incoming R0, and R4 keeps the frame address.
                ctx.R4 = ctx.R13;
                uint addr_02035E6A = ctx.R13 + 8;
                Write32(addr_02035E6A, ctx.R0);
                Write32(ctx.R13, ctx.R0);
                uint a_1 = ctx.R4;
                uint b_1 = 0u;
                uint res_1 = a_1 + b_1;
                ctx.C = res_1 < a_1;
                ctx.V = (int)((a_1 ^ res_1) & (b_1 ^ res_1)) < 0;
                ctx.R0 = res_1;
                uint res_2 = 0u;
                ctx.N = (int)res_2 < 0;
                ctx.Z = res_2 == 0;
                ctx.R1 = res_2;
                uint addr_02035E7C = ctx.R13 + 12;
                Write32(addr_02035E7C, ctx.R5);
                Write32(ctx.R13 + 4u, ctx.R5);
                Cycles += (long)JumpCycles(0x02032D04, thumb: true);
                ctx.R14 = 0x02035E75;
                PushActiveCall(0x02035E74);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E74)) return; }
ResumePoint_02035E74: ;
                Cycles += (long)(FetchCycles(0x02035E60, 6, thumb: true) + FetchCycles(0x02035E80, 1, thumb: true));
                // The low 16 bits of the first query result go to R5 as the later third argument
                // of FUN_020BDC98.
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                // R1 defaults to 4100. Only when frame word 0 equals 4 (4 - 1 - 3 = 0) does a
                // third query with R1 = 2 replace R1 with the low 16 bits of its result. Any other
                // value, e.g. 5 giving 1, branches past that query.
                ctx.R0 = Loads.Word(ctx.R13);
                Cycles += (long)ReadWordCycles(0x02035ECC);
                ctx.R1 = 4100u;
                ctx.R0 = ctx.R0 - 1u;
                uint test = ctx.R0 - 3;
                bool Z = test == 0;
                ctx.Z = Z;
                if (!Z) { Cycles += (long)JumpCycles(0x02035E8E, thumb: true); goto Label_02035E8E; }
                Cycles += (long)FetchCycles(0x02035E80, 4, thumb: true);
                uint a_2 = ctx.R4;
                uint b_2 = 0u;
                uint res_3 = a_2 + b_2;
                ctx.C = res_3 < a_2;
                ctx.V = (int)((a_2 ^ res_3) & (b_2 ^ res_3)) < 0;
                ctx.R0 = res_3;
                uint res_4 = 2u;
                ctx.N = (int)res_4 < 0;
                ctx.Z = res_4 == 0;
                ctx.R1 = res_4;
                Cycles += (long)JumpCycles(0x02032D04, thumb: true);
                ctx.R14 = 0x02035E8B;
                PushActiveCall(0x02035E8A);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E8A)) return; }
ResumePoint_02035E8A: ;
                Cycles += (long)FetchCycles(0x02035E80, 2, thumb: true);
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
Label_02035E8E: ;
                Cycles += (long)FetchCycles(0x02035E80, 6, thumb: true);
                Cycles += (long)ReadWordCycles(0x02035ED0);
                // Same lookup as in FUN_02035DD8: R0 = the word at 0x0219C0D0 plus 16, R1 as
                // chosen above and R2 = the 16-bit first result.
                ctx.R0 = 0x0219C0D0u;
                ctx.R2 = ctx.R5;
                ctx.R0 = Loads.Word(ctx.R0);
                uint a_3 = ctx.R0;
                uint b_3 = 16u;
                uint res_5 = a_3 + b_3;
                ctx.N = (int)res_5 < 0;
                ctx.Z = res_5 == 0;
                ctx.C = res_5 < a_3;
                ctx.V = (int)((a_3 ^ res_5) & (b_3 ^ res_5)) < 0;
                ctx.R0 = res_5;
                Cycles += (long)JumpCycles(0x020BDC98, thumb: true);
                ctx.R14 = 0x02035E9B;
                PushActiveCall(0x02035E9A);
                Funcs.FUN_020BDC98(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035E9A)) return; }
ResumePoint_02035E9A: ;
                Cycles += (long)FetchCycles(0x02035E80, 2, thumb: true);
                // A zero result returns R0 = 0 without writing anything.
                uint x = ctx.R0;
                uint y = 0u;
                uint res_6 = x - y;
                ctx.Z = res_6 == 0;
                ctx.C = x >= y;
                ctx.V = (int)((x ^ y) & (x ^ res_6)) < 0;
                if (ctx.Z) { Cycles += (long)JumpCycles(0x02035EC6, thumb: true); goto Label_02035EC6; }
                Cycles += (long)(FetchCycles(0x02035E80, 1, thumb: true) + FetchCycles(0x02035EA0, 6, thumb: true));
                // R4 = result + 24 is the base for the halfword at +6, i.e. result + 30. R5 = 1 is
                // the default value for the bit written below.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R13;
                ctx.R1 = 1u;
                uint a_4 = ctx.R4;
                uint b_4 = 24u;
                uint res_7 = a_4 + b_4;
                ctx.C = res_7 < a_4;
                ctx.V = (int)((a_4 ^ res_7) & (b_4 ^ res_7)) < 0;
                ctx.R4 = res_7;
                uint res_8 = 1u;
                ctx.N = (int)res_8 < 0;
                ctx.Z = res_8 == 0;
                ctx.R5 = res_8;
                Cycles += (long)JumpCycles(0x02032D04, thumb: true);
                ctx.R14 = 0x02035EAD;
                PushActiveCall(0x02035EAC);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding) { if (!TryResumeAt(0x02035EAC)) return; }
ResumePoint_02035EAC: ;
                Cycles += (long)FetchCycles(0x02035EA0, 2, thumb: true);
                // R5 stays 1 when this query with R1 = 1 returns non-zero and otherwise becomes 0,
                // so R5 ends up holding a 0/1 flag.
                uint x_1 = ctx.R0;
                uint y_1 = 0u;
                uint res_9 = x_1 - y_1;
                ctx.Z = res_9 == 0;
                ctx.V = (int)((x_1 ^ y_1) & (x_1 ^ res_9)) < 0;
                if (!ctx.Z) { Cycles += (long)JumpCycles(0x02035EB2, thumb: true); goto Label_02035EB2; }
                Cycles += (long)FetchCycles(0x02035EA0, 1, thumb: true);
                ctx.R5 = 0u;
Label_02035EB2: ;
                Cycles += (long)(FetchCycles(0x02035EA0, 7, thumb: true) + FetchCycles(0x02035EC0, 3, thumb: true));
                // Read-modify-write of bit 0 only: clear it in the halfword, then OR in bit 0 of
                // R5. For example, 0x0012 with R5 = 1 gives 0x0013, and 0x0013 with R5 = 0 gives
                // 0x0012. All other bits are kept.
                ctx.R2 = Loads.Halfword(ctx.R4 + 6u);
                ctx.R0 = 1u;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                ctx.R0 = ctx.R5 << 16;
                uint a_5 = ctx.R0 >> 16;
                // Carry mirrors a logical shift right by 16, which takes bit 15 of the shifted
                // value. That bit is always 0 because R5 << 16 has a clear low half.
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R1 = a_5;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 | ctx.R2;
                Write16(ctx.R4 + 6u, (ushort)ctx.R0);
                Cycles += (long)JumpCycles(0x02035EC6, thumb: true);
// Epilogue: set R0 = 0, drop the frame, restore R3–R5 and take the saved LR as the PC. The
// dispatch mirrors FUN_02035DD8 with the targets 0x02035E8E and 0x02035EB2, plus its own address
// 0x02035EC6.
Label_02035EC6: ;
                uint _t_02035ECC;
                uint _target_02035ECC;
                do
                {
                    Cycles += (long)(1 + FetchCycles(0x02035EC0, 3, thumb: true));
                    uint res_10 = 0u;
                    ctx.N = (int)res_10 < 0;
                    ctx.Z = res_10 == 0;
                    ctx.R0 = res_10;
                    ctx.R13 = ctx.R13 + 16u;
                    uint addr_02035ECC = ctx.R13;
                    uint addr_02035ECC_1 = addr_02035ECC;
                    ctx.R3 = Read32(addr_02035ECC_1); ctx.R4 = Read32(addr_02035ECC_1 + 4u); ctx.R5 = Read32(addr_02035ECC_1 + 8u);
                    _t_02035ECC = Read32(addr_02035ECC_1 + 12u);
                    Cycles -= (long)SequentialSaving(addr_02035ECC_1, 4, false);
                    ctx.R13 = addr_02035ECC + 16u;
                    Cycles += (long)JumpCycles(_t_02035ECC, thumb: (_t_02035ECC & 1u) != 0u);
                    // A popped PC equal to the entry LR is a plain return. The T bit of CPSR is
                    // rewritten from bit 0 of the popped return address.
                    if ((_t_02035ECC & ~1u) == returnTarget) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t_02035ECC & 1u) << 5), 0x000000FF);
                        return;
                    }
                    _target_02035ECC = _t_02035ECC & ~1u;
                    switch (_target_02035ECC) {
                        case 0x02035E8Eu: goto Label_02035E8E;
                        case 0x02035EB2u: goto Label_02035EB2;
                    }
                } while (_target_02035ECC == 0x02035EC6u);
                // Wrapped subtraction rejects only targets from 0x02035E5A through 0x02035ED3 that
                // the switch did not take. For example, 0x02035EA0 gives 0x46, which is below
                // 0x7A.
                if ((_t_02035ECC & ~1u) - 0x02035E5Au < 0x7Au) throw JumpError("FUN_02035E58", 0x02035ECA, _t_02035ECC);
                // External targets go through IndirectJump and TailJump, after which CPSR's T bit
                // follows bit 0 of the popped PC.
                uint _savedLR = ctx.R14;
                IndirectJump(ctx, _t_02035ECC);
                TailJump(ctx, _savedLR, returnTarget);
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t_02035ECC & 1u) << 5), 0x000000FF);
            }
        }
    }
}

/*
 * Four routines work on a context's registers and flags, on emulated memory and on a shared cycle
 * counter, each treating R0 as a structure pointer. FUN_0201C3F8 stores R1 at offset 44 of the
 * structure. FUN_0201C3E8 returns the halfword at offset 48 times eight, or 0 for a null pointer.
 * FUN_0201C36C and FUN_0201C3FC turn offset and count fields into three-argument helper calls and
 * set bit 0 of a flag halfword after each call. Helper calls are wrapped in
 * PushActiveCall/PopActiveCall; while Recomp is unwinding, a method returns early, and on a later
 * entry TakePendingResume sends control to the label after that call.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R3–R7 and R14 in a 24-byte frame and keeps the structure pointer in R5 and the
            /// R1 argument at [sp]. Then it makes up to three FUN_02002198 calls, plus FUN_02002160
            /// before them and FUN_02002260 after them when that R1 argument is nonzero.
            /// </summary>
            public static void FUN_0201C36C(RecompContext ctx)
            {
                // Entry: FUN_0201C36C
                Recomp.NoteEntry(33669996u);
                // Entry R14 without bit 0; a popped return address equal to this means a normal
                // return to the caller, and any other address is handled as a jump.
                var funcHandlerSelf = ctx.R14 & ~1u;
                // On a pending resume, control goes straight to the label after the matching call
                // site and skips the prologue, so no new frame is pushed.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33670010u)) goto L0;
                    if (Recomp.TakePendingResume(33670030u)) goto L1;
                    if (Recomp.TakePendingResume(33670038u)) goto L2;
                    if (Recomp.TakePendingResume(33670064u)) goto L3;
                    if (Recomp.TakePendingResume(33670094u)) goto L4;
                    if (Recomp.TakePendingResume(33670102u)) goto L5;
                    if (Recomp.TakePendingResume(33670112u)) goto L6;
                }

                // Charges fetch cycles for the block, and services scheduler events once the
                // shared counter has reached NextEvent, before any memory access.
                Scheduler.Cycles += CPUTiming.FetchCycles(33669984u, 5, true);
                Recomp.NoteBlock(ctx, 33669996u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33669996u);
                // Pushes R3–R7 and R14 below R13, lowest register at the lowest address; the
                // epilogue reads them back at the same offsets.
                uint tsize216_frame = ctx.R13;
                uint tsize216_addr = tsize216_frame - 24;
                Memory.Write32(tsize216_addr + 0, ctx.R3);
                Memory.Write32(tsize216_addr + 4, ctx.R4);
                Memory.Write32(tsize216_addr + 8, ctx.R5);
                Memory.Write32(tsize216_addr + 12, ctx.R6);
                Memory.Write32(tsize216_addr + 16, ctx.R7);
                Memory.Write32(tsize216_addr + 20, ctx.R14);
                // Takes back the saving for a six-word sequential burst from the cycles already
                // charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tsize216_addr, 6, true);
                ctx.R13 = (uint)((int)tsize216_frame - 24);
                ctx.R5 = ctx.R0;
                // Keeps R1 at [sp], over the slot that held R3; L5 reads it from there after the
                // helper calls, and the epilogue then loads this value into R3.
                Memory.Write32(ctx.R13, ctx.R1);
                // cmp r1, #0
                {
                    uint _cmp_a = ctx.R1;
                    uint _cmp_b = 0u;
                    uint _cmp_r = _cmp_a - _cmp_b;
                    ctx.N = (int)_cmp_r < 0;
                    ctx.Z = _cmp_r == 0;
                    ctx.C = _cmp_a >= _cmp_b;
                    ctx.V = ((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) >> 31 != 0;
                }

                // A zero R1 only charges the branch; otherwise FUN_02002160 runs with R0 still the
                // structure pointer and R1 the nonzero value.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33670010u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33669984u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33562976u, true);
                    // R14 gets the return label's address with bit 0 set (L0 plus one), which
                    // marks a Thumb return.
                    ctx.R14 = 33670011u;
                    Recomp.PushActiveCall(33670010u);
                    Funcs.FUN_02002160(ctx);
                    Recomp.PopActiveCall();
                    // If the callee started unwinding and this call site is not the resume point,
                    // the method returns at once without popping its frame.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670010u)) return;
                }

                L0:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33669984u, 3, true);
                // The halfword at offset 12 is multiplied by 8 by the shift; a result of 0 skips
                // the first FUN_02002198 call and the flag update at offset 16.
                ctx.R0 = Loads.Halfword(ctx.R5 + 12);
                uint tmp_2030_42 = ctx.R0 << 3;
                ctx.Z = tmp_2030_42 == 0;
                ctx.R2 = tmp_2030_42;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33670038u, true);
                    goto L2;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33670016u, 7, true);
                ctx.R1 = Loads.Word(ctx.R5 + 8);
                ctx.R0 = Loads.Word(ctx.R5 + 20);
                // Shifting left 16 and then right 13 keeps the low 16 bits of the word at offset 8
                // and multiplies them by 8: a word of 70000 has low bits 4464, which gives R1 =
                // 35712.
                ctx.R1 = ctx.R1 << 16;
                uint tmp_2034_38 = ctx.R5;
                uint tmp_2034_39 = ctx.R0;
                // R0 becomes the structure address plus the word at offset 20, so that field is
                // read as an offset from the structure itself.
                uint tmp_2034_40 = tmp_2034_38+ tmp_2034_39;
                ctx.V = ((tmp_2034_38 ^ tmp_2034_40) & (tmp_2034_39 ^ tmp_2034_40)) >> 31 != 0;
                ctx.R0 = tmp_2034_40;
                uint tmp_2035_39 = ctx.R1 >> 13;
                ctx.N = (int)tmp_2035_39 < 0;
                ctx.Z = tmp_2035_39 == 0;
                ctx.C = (ctx.R1 & (1u << (13 - 1)))!= 0;
                ctx.R1 = tmp_2035_39;
                Scheduler.Cycles += CPUTiming.JumpCycles(33563032u, true);
                ctx.R14 = 33670031u;
                Recomp.PushActiveCall(33670030u);
                // FUN_02002198 gets R0 = that address, R1 = the scaled offset and R2 = the scaled
                // halfword count.
                Funcs.FUN_02002198(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670030u)) return;
                L1:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670016u, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 16);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Sets bit 0 of the halfword at offset 16, and only after the call has returned.
                Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                L2:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670016u, 3, true);
                // The second block takes its count from offset 28, again times 8; the result is
                // kept in R6 so that L3 can use it after the next call.
                ctx.R0 = Loads.Halfword(ctx.R5 + 28);
                uint tmp_2043_28 = ctx.R0 << 3;
                ctx.Z = tmp_2043_28 == 0;
                ctx.R6 = tmp_2043_28;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33670102u, true);
                    goto L5;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33670016u, 2, true) + CPUTiming.FetchCycles(33670048u, 8, true);
                ctx.R0 = Loads.Word(ctx.R5 + 24);
                ctx.R2 = ctx.R6;
                ctx.R0 = ctx.R0 << 16;
                // R4 holds the low 16 bits of the word at offset 24 times 8, using the same shift
                // pair as for offset 8, and is reused at L3.
                ctx.R4 = ctx.R0 >> 13;
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                ctx.R1 = ctx.R4;
                uint tmp_2047_29 = ctx.R5;
                uint tmp_2047_30 = ctx.R0;
                uint tmp_2047_31 = tmp_2047_29+ tmp_2047_30;
                ctx.N = (int)tmp_2047_31 < 0;
                ctx.Z = tmp_2047_31 == 0;
                ctx.C = tmp_2047_31 < tmp_2047_29;
                ctx.V = ((tmp_2047_29 ^ tmp_2047_31) & (tmp_2047_30 ^ tmp_2047_31)) >> 31 != 0;
                ctx.R0 = tmp_2047_31;
                // R7 takes the word at offset 40, which L3 adds to the structure address.
                ctx.R7 = Loads.Word(ctx.R5 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(33563032u, true);
                ctx.R14 = 33670065u;
                Recomp.PushActiveCall(33670064u);
                Funcs.FUN_02002198(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670064u)) return;
                L3:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670048u, 8, true) + CPUTiming.FetchCycles(33670080u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33670116u);
                // Builds R1 from R4: the bits below bit 17 are halved and added to 131072, and bit
                // 18 of R4 moves down to bit 16 (worth 65536). For R4 = 262176: 32 >> 1 = 16, so
                // 131072 + 16 = 131088, and bit 18 is set, so the result is 196624. For R4 = 40
                // the result is 131092.
                ctx.R1 = 131071u;
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R2 = ctx.R2 >> 1;
                ctx.R1 = ctx.R1 + 1u;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R2 = 1u;
                ctx.R2 = ctx.R2 << 18;
                ctx.R2 = ctx.R2 & ctx.R4;
                ctx.R2 = ctx.R2 >> 2;
                ctx.R1 = ctx.R1 + ctx.R2;
                uint tmp_2054_34 = ctx.R5;
                uint tmp_2054_35 = ctx.R7;
                uint tmp_2054_36 = tmp_2054_34+ tmp_2054_35;
                ctx.V = ((tmp_2054_34 ^ tmp_2054_36) & (tmp_2054_35 ^ tmp_2054_36)) >> 31 != 0;
                ctx.R0 = tmp_2054_36;
                // R2 is half of the scaled count from offset 28: a count of 5 gave 40 for the
                // previous call and gives 20 here.
                uint tmp_2055_31 = ctx.R6 >> 1;
                ctx.N = (int)tmp_2055_31 < 0;
                ctx.Z = tmp_2055_31 == 0;
                ctx.C = (ctx.R6 & (1u << (1 - 1)))!= 0;
                ctx.R2 = tmp_2055_31;
                Scheduler.Cycles += CPUTiming.JumpCycles(33563032u, true);
                ctx.R14 = 33670095u;
                Recomp.PushActiveCall(33670094u);
                Funcs.FUN_02002198(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670094u)) return;
                L4:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670080u, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 32);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Sets bit 0 of the halfword at offset 32 after both calls of the second block; a
                // zero count at offset 28 skips the calls and this update.
                Memory.Write16(ctx.R5 + 32, (ushort)ctx.R0);
                L5:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670080u, 3, true);
                // Reloads the R1 argument kept at [sp]; a nonzero value leads to a FUN_02002260
                // call before the return.
                ctx.R0 = Loads.Word(ctx.R13);
                uint tmp_2060_27 = ctx.R0;
                uint tmp_2060_28 = 0u;
                uint tmp_2060_29 = tmp_2060_27- tmp_2060_28;
                ctx.N = (int)tmp_2060_29 < 0;
                ctx.Z = tmp_2060_29 == 0;
                ctx.C = tmp_2060_27 >= tmp_2060_28;
                ctx.V = ((tmp_2060_27 ^ tmp_2060_28) & (tmp_2060_27 ^ tmp_2060_29)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33670112u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33670080u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33563232u, true);
                    ctx.R14 = 33670113u;
                    Recomp.PushActiveCall(33670112u);
                    Funcs.FUN_02002260(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670112u)) return;
                }

                L6:
                ;
                uint tmp_2064_25;
                // Pops the frame and dispatches on the saved return address. Known addresses
                // inside the method jump back to their labels, and break leaves the loop.
                while (true)
                {
                    Scheduler.Cycles += 1L+ CPUTiming.FetchCycles(33670112u, 1, true);
                    uint tsize247_frame = ctx.R13;
                    uint tsize247_addr = tsize247_frame;
                    ctx.R3 = Memory.Read32(tsize247_addr + 0);
                    ctx.R4 = Memory.Read32(tsize247_addr + 4);
                    ctx.R5 = Memory.Read32(tsize247_addr + 8);
                    ctx.R6 = Memory.Read32(tsize247_addr + 12);
                    ctx.R7 = Memory.Read32(tsize247_addr + 16);
                    tmp_2064_25 = Memory.Read32(tsize247_addr + 20);
                    // Charges six sequential reads as a burst rather than as separate accesses.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tsize247_addr, 6, false);
                    ctx.R13 = tsize247_frame + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2064_25, (tmp_2064_25 & 1u) != 0);
                    // A return to the address that was in R14 on entry ends the method normally.
                    if ((tmp_2064_25 & ~1u) == funcHandlerSelf) break;
                    var __tail247 = tmp_2064_25 & ~1u;
                    switch (__tail247)
                    {
                        case 33670010u: goto L0;
                        case 33670038u: goto L2;
                        case 33670102u: goto L5;
                        case 33670112u: goto L6;
                    }
                    // An address from 33669998 to 33670119 that is not one of the labels above
                    // raises a JumpError; addresses outside that range go through IndirectJump and
                    // then TailJump.
                    if ((tmp_2064_25 & ~1u) - 33669998u < 122u) throw Recomp.JumpError("FUN_0201C36C", 33670112u, tmp_2064_25);
                    var __retLR = ctx.R14; Recomp.IndirectJump(ctx, tmp_2064_25); Recomp.TailJump(ctx, __retLR, funcHandlerSelf);
                    break;
                }
                // Copies bit 0 of the return address into CPSR bit 5 so the Thumb state matches the
                // return target.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5))| ((tmp_2064_25 & 1u)<< 5), 255);
            }
            /// <summary>
            /// Returns in R0 the halfword at offset 48 of the structure in R0 times 8, for example
            /// 6 gives 48, or returns 0 when R0 is null; it uses no stack frame.
            /// </summary>
            public static void FUN_0201C3E8(RecompContext ctx)
            {
                // Entry: FUN_0201C3E8
                Recomp.NoteEntry(33670120u);
                var funcHandlerSelf = ctx.R14 & ~1u;
                // The body runs unless a pending resume names the L0 address; in that case control
                // goes straight to the zero-return path.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33670130u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33670112u, 2, true);
                    Recomp.NoteBlock(ctx, 33670120u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33670120u);
                    // cmp r0, #0
                    {
                        uint _cmp_a = ctx.R0;
                        uint _cmp_b = 0u;
                        uint _cmp_r = _cmp_a - _cmp_b;
                        ctx.Z = _cmp_r == 0;
                        ctx.C = _cmp_a >= _cmp_b;
                        ctx.V = ((_cmp_a ^ _cmp_b) & (_cmp_a ^ _cmp_r)) >> 31 != 0;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33670130u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33670112u, 3, true);
                        // FUN_0201C3FC scales this same halfword at offset 48 by 8 for its R2
                        // argument.
                        ctx.R0 = Loads.Halfword(ctx.R0 + 48);
                        uint tmp_2050_8 = ctx.R0 << 3;
                        ctx.N = (int)tmp_2050_8 < 0;
                        ctx.Z = tmp_2050_8 == 0;
                        ctx.C = (ctx.R0 & (1u << (32 - 3)))!= 0;
                        ctx.R0 = tmp_2050_8;
                        var tmp_2051_8 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2051_8, (tmp_2051_8 & 1u) != 0);
                        // If R14 differs from its entry value, the return is handled as a jump:
                        // the L0 address goes to the zero-return path, addresses from 33670122 to
                        // 33670133 raise JumpError, and all others go through IndirectJump.
                        if ((tmp_2051_8 & ~1u) != funcHandlerSelf)
                        {
                            var __tail252 = tmp_2051_8 & ~1u;
                            if (__tail252 == 33670130u) goto L0;
                            if ((tmp_2051_8 & ~1u) - 33670122u < 12u) throw Recomp.JumpError("FUN_0201C3E8", 33670128u, tmp_2051_8);
                            var __retLR = ctx.R14; Recomp.IndirectJump(ctx, tmp_2051_8); Recomp.TailJump(ctx, __retLR, funcHandlerSelf);
                        }
                        // Copies bit 0 of R14 into CPSR bit 5 so that the Thumb state matches the
                        // return target.
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5))| ((ctx.R14 & 1u)<< 5), 255);
                        return;
                    }
                }

                L0:
                ;
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33670112u, 2, true);
                    // Null-pointer path: R0 = 0 with Z set and N clear.
                    ctx.R0 = 0u;
                    ctx.N = (int)0 < 0;
                    ctx.Z = 0u == 0;
                    var tmp_2066_16 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2066_16, (tmp_2066_16 & 1u) != 0);
                    if ((tmp_2066_16 & ~1u) == funcHandlerSelf) break;
                    var __tail266 = tmp_2066_16 & ~1u;
                    if (__tail266 == 33670130u) continue;
                    if ((tmp_2066_16 & ~1u) - 33670122u < 12u) throw Recomp.JumpError("FUN_0201C3E8", 33670132u, tmp_2066_16);
                    var __retLR = ctx.R14; Recomp.IndirectJump(ctx, tmp_2066_16); Recomp.TailJump(ctx, __retLR, funcHandlerSelf);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5))| ((ctx.R14 & 1u)<< 5), 255);
            }
            /// <summary>
            /// Stores R1 as the word at offset 44 of the structure in R0; FUN_0201C3FC later takes
            /// the low 16 bits of that word times 8 as its R1 argument. No flags change and no
            /// frame is used.
            /// </summary>
            public static void FUN_0201C3F8(RecompContext ctx)
            {
                // Entry: FUN_0201C3F8
                Recomp.NoteEntry(33670136u);
                var funcHandlerSelf = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670112u, 2, true);
                Recomp.NoteBlock(ctx, 33670136u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33670136u);
                Memory.Write32(ctx.R0 + 44, ctx.R1);
                var tmp_2071_10 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2071_10, (tmp_2071_10 & 1u) != 0);
                if ((tmp_2071_10 & ~1u) != funcHandlerSelf)
                {
                    // Only the two addresses 33670138 and 33670139 count as inside this method and
                    // raise JumpError.
                    if ((tmp_2071_10 & ~1u) - 33670138u < 2u) throw Recomp.JumpError("FUN_0201C3F8", 33670138u, tmp_2071_10);
                    var __retLR = ctx.R14; Recomp.IndirectJump(ctx, tmp_2071_10); Recomp.TailJump(ctx, __retLR, funcHandlerSelf);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5))| ((ctx.R14 & 1u)<< 5), 255);
            }
            /// <summary>
            /// Saves R3, R4, R5 and R14 in a 16-byte frame, keeps the structure pointer in R5 and
            /// the R1 argument in R4, and makes one FUN_020022B0 call. When R1 is nonzero,
            /// FUN_02002290 runs before it and FUN_020022F8 after it.
            /// </summary>
            public static void FUN_0201C3FC(RecompContext ctx)
            {
                // Entry: FUN_0201C3FC
                Recomp.NoteEntry(33670140u);
                var funcHandlerSelf = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33670152u)) goto L0;
                    if (Recomp.TakePendingResume(33670170u)) goto L1;
                    if (Recomp.TakePendingResume(33670186u)) goto L2;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33670112u, 2, true) + CPUTiming.FetchCycles(33670144u, 2, true);
                Recomp.NoteBlock(ctx, 33670140u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33670140u);
                uint tsize255_frame = ctx.R13;
                // Pushes four words below R13; the epilogue restores R3–R5 and the return address
                // from the same offsets.
                uint tsize255_addr = tsize255_frame - 16;
                Memory.Write32(tsize255_addr + 0, ctx.R3);
                Memory.Write32(tsize255_addr + 4, ctx.R4);
                Memory.Write32(tsize255_addr + 8, ctx.R5);
                Memory.Write32(tsize255_addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tsize255_addr, 4, true);
                ctx.R13 = (uint)((int)tsize255_frame - 16);
                ctx.R5 = ctx.R0;
                // add r4, r1, #0
                {
                    // Copies R1 to R4 and sets the flags, so Z shows whether R1 was zero; R4 keeps
                    // the value for the test after FUN_020022B0.
                    uint tmp_2072_16 = ctx.R1;
                    uint tmp_2072_17 = 0u;
                    uint tmp_2072_18 = tmp_2072_16+ tmp_2072_17;
                    ctx.N = (int)tmp_2072_18 < 0;
                    ctx.Z = tmp_2072_18 == 0;
                    ctx.C = tmp_2072_18 < tmp_2072_16;
                    ctx.V = ((tmp_2072_16 ^ tmp_2072_18) & (tmp_2072_17 ^ tmp_2072_18)) >> 31 != 0;
                    ctx.R4 = tmp_2072_18;
                }

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33670152u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33670144u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33563280u, true);
                    ctx.R14 = 33670153u;
                    Recomp.PushActiveCall(33670152u);
                    // FUN_02002290 gets R0 = the structure pointer and R1 = the nonzero argument.
                    Funcs.FUN_02002290(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670152u)) return;
                }

                L0:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670144u, 9, true);
                ctx.R1 = Loads.Word(ctx.R5 + 44);
                ctx.R2 = Loads.Halfword(ctx.R5 + 48);
                // R0 = the structure address plus the word at offset 56, R1 = the low 16 bits of
                // offset 44 times 8, R2 = the halfword at offset 48 times 8. The call is made even
                // when R2 is 0.
                ctx.R0 = Loads.Word(ctx.R5 + 56);
                ctx.R1 = ctx.R1 << 16;
                uint tmp_2075_46 = ctx.R5;
                uint tmp_2075_47 = ctx.R0;
                uint tmp_2075_48 = tmp_2075_46+ tmp_2075_47;
                ctx.V = ((tmp_2075_46 ^ tmp_2075_48) & (tmp_2075_47 ^ tmp_2075_48)) >> 31 != 0;
                ctx.R0 = tmp_2075_48;
                ctx.R1 = ctx.R1 >> 13;
                uint tmp_2077_25 = ctx.R2 << 3;
                ctx.N = (int)tmp_2077_25 < 0;
                ctx.Z = tmp_2077_25 == 0;
                ctx.C = (ctx.R2 & (1u << (32 - 3)))!= 0;
                ctx.R2 = tmp_2077_25;
                Scheduler.Cycles += CPUTiming.JumpCycles(33563312u, true);
                ctx.R14 = 33670171u;
                Recomp.PushActiveCall(33670170u);
                Funcs.FUN_020022B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670170u)) return;
                L1:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33670144u, 3, true) + CPUTiming.FetchCycles(33670176u, 3, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 50);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Sets bit 0 of the halfword at offset 50 once FUN_020022B0 has returned.
                Memory.Write16(ctx.R5 + 50, (ushort)ctx.R0);
                // Tests the R1 argument kept in R4, without reading it again from memory.
                uint tmp_2081_15 = ctx.R4;
                uint tmp_2081_16 = 0u;
                uint tmp_2081_17 = tmp_2081_15- tmp_2081_16;
                ctx.N = (int)tmp_2081_17 < 0;
                ctx.Z = tmp_2081_17 == 0;
                ctx.C = tmp_2081_15 >= tmp_2081_16;
                ctx.V = ((tmp_2081_15 ^ tmp_2081_16) & (tmp_2081_15 ^ tmp_2081_17)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33670186u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33670176u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33563384u, true);
                    ctx.R14 = 33670187u;
                    Recomp.PushActiveCall(33670186u);
                    Funcs.FUN_020022F8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33670186u)) return;
                }

                L2:
                ;
                uint tmp_2085_16;
                while (true)
                {
                    // Pops R3–R5 and the return address. A target of 33670152 or 33670186 jumps
                    // back into the body, other addresses from 33670142 to 33670187 raise
                    // JumpError, and the rest go through IndirectJump.
                    Scheduler.Cycles += 1L+ CPUTiming.FetchCycles(33670176u, 1, true);
                    uint tsize256_frame = ctx.R13;
                    uint tsize256_addr = tsize256_frame;
                    ctx.R3 = Memory.Read32(tsize256_addr + 0);
                    ctx.R4 = Memory.Read32(tsize256_addr + 4);
                    ctx.R5 = Memory.Read32(tsize256_addr + 8);
                    tmp_2085_16 = Memory.Read32(tsize256_addr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tsize256_addr, 4, false);
                    ctx.R13 = tsize256_frame + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2085_16, (tmp_2085_16 & 1u) != 0);
                    if ((tmp_2085_16 & ~1u) == funcHandlerSelf) break;
                    var __tail256 = tmp_2085_16 & ~1u;
                    if (__tail256 == 33670152u) goto L0;
                    if (__tail256 == 33670186u) goto L2;
                    if ((tmp_2085_16 & ~1u) - 33670142u < 46u) throw Recomp.JumpError("FUN_0201C3FC", 33670186u, tmp_2085_16);
                    var __retLR = ctx.R14; Recomp.IndirectJump(ctx, tmp_2085_16); Recomp.TailJump(ctx, __retLR, funcHandlerSelf);
                    break;
                }
                // Sets CPSR bit 5 from bit 0 of the popped return address, so a Thumb target
                // resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5))| ((tmp_2085_16 & 1u)<< 5), 255);
            }
        }
    }
}

/*
 * Measures a run of 16-bit characters as a recompiled Thumb routine that runs on the emulated CPU
 * state in ctx. It saves r4–r7 and lr and reserves 36 bytes of locals. It then walks a
 * zero-terminated halfword string and calls FUN_0205BAA8 once for each character that is not 10,
 * with the current x and y. The x reached is tracked in the word that r2 points to, and line steps
 * are summed into the word that r3 points to. Labels placed after each call let an unwound call
 * stack resume in the middle of the function, and each block charges its fetch cycles to
 * Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Address: 0x206dc04, Size: 148 bytes
            public static void FUN_0206DC04(RecompContext ctx)
            {
                // 34003972 is 0x206DC04, the function's own entry address.
                NoteEntry(34003972u);
                // Bit 0 is masked off so that a popped return target can be compared with this
                // value whatever its Thumb bit.
                uint _recomp_return_pc_1 = ctx.R14 & ~1u;
                // While a resume is pending, control jumps straight to the first label whose
                // address TakePendingResume accepts, skipping the prologue, so the stack locals
                // must already hold the state they had when unwinding began.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34004006u)) goto _p34004006;
                    if (TakePendingResume(34004032u)) goto _p34004032;
                    if (TakePendingResume(34004046u)) goto _p34004046;
                    if (TakePendingResume(34004062u)) goto _p34004062;
                    if (TakePendingResume(34004076u)) goto _p34004076;
                    if (TakePendingResume(34004092u)) goto _p34004092;
                    if (TakePendingResume(34004094u)) goto _p34004094;
                    if (TakePendingResume(34004100u)) goto _p34004100;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34003968u, 14, true) + CPUTiming.FetchCycles(34004000u, 3, true);
                NoteBlock(ctx, 34003972u);
                // Scheduled events run whenever the cycle count has reached the next event, before
                // the block's memory accesses.
                if ((Scheduler.Cycles >= Scheduler.NextEvent)) HandleEvents(ctx, 34003972u);
                // This pushes r4, r5, r6, r7 and lr, with lr at the highest address, which the pop
                // at the end mirrors.
                uint _p34003972_addr = ctx.R13;
                uint _p34003972_addr1 = _p34003972_addr - 20u;
                Write32(_p34003972_addr1, ctx.R4);
                Write32((_p34003972_addr1 + 4u), ctx.R5);
                Write32((_p34003972_addr1 + 8u), ctx.R6);
                Write32((_p34003972_addr1 + 12u), ctx.R7);
                Write32((_p34003972_addr1 + 16u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_p34003972_addr1, 5, true);
                ctx.R13 = (_p34003972_addr - 20u);
                // With 20 bytes pushed and 36 reserved, the caller's stack arguments begin at
                // sp+56; sp+60, sp+64 and sp+68 hold the next three.
                ctx.R13 = (ctx.R13 - 36u);
                Write32((ctx.R13 + 8u), ctx.R1);
                ctx.R1 = Loads.Word((ctx.R13 + 56u));
                ctx.R5 = ctx.R2;
                Write32((ctx.R13 + 56u), ctx.R1);
                // The word at offset 20 of the object in r0 is kept at sp+32 and passed as r0 to
                // every per-character call.
                ctx.R0 = Loads.Word((ctx.R0 + 20u));
                // The fourth stack argument is the string pointer, kept at sp+28 and advanced by 2
                // for each character.
                ctx.R1 = Loads.Word((ctx.R13 + 68u));
                Write32((ctx.R13 + 32u), ctx.R0);
                // The starting x is read through r2 and kept at sp+16, both as the running x and
                // as the value each newline resets x to.
                ctx.R6 = Loads.Word(ctx.R5);
                /* add ctx.R4, ctx.R3, #0 (0x0) */ { uint _v2 = ctx.R3 + 0u; ctx.N = (int)_v2 < 0; ctx.Z = _v2 == 0; ctx.C = _v2 < ctx.R3; ctx.V = ((int)((ctx.R3 ^ _v2) & (0 ^ _v2))) < 0; ctx.R4 = _v2; };
                ctx.R0 = Loads.Word((ctx.R13 + 8u));
                Write32((ctx.R13 + 28u), ctx.R1);
                ctx.R7 = Loads.Word(ctx.R4);
                Write32((ctx.R13 + 16u), ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(33701652u, true);
                // Setting bit 0 of the return address (34004006 | 1) keeps the return in Thumb
                // state.
                ctx.R14 = 34004007u;
                PushActiveCall(34004006u);
                Funcs.FUN_02023F14(ctx);
                PopActiveCall();
                // If the callee is unwinding and this frame cannot take the resume, the function
                // returns at once without running its epilogue.
                if (IsUnwinding && !TryResumeAt(34004006u)) return;
                _p34004006:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004000u, 13, true);
                ctx.R1 = (ctx.R13 + 56u);
                ctx.R2 = 8u;
                // The third stack argument is read as a signed byte and added to the call's result
                // in r0, giving the per-line step stored at sp+20.
                ctx.R2 = (uint)(sbyte)Read8((ctx.R1 + ctx.R2));
                ctx.R0 = (ctx.R2 + ctx.R0);
                Write32((ctx.R13 + 20u), ctx.R0);
                /* mov ctx.R0, #0 (0x0) */ ctx.R0 = 0u;
                // The height output starts at 0; sp+24 is a flag meaning that the next drawn
                // character begins a new line.
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = 1u;
                Write32((ctx.R13 + 24u), ctx.R0);
                ctx.R0 = 4u;
                // The second stack argument, read as a signed byte, is an extra advance added
                // after each character.
                ctx.R0 = (uint)(sbyte)Read8((ctx.R1 + ctx.R0));
                Write32((ctx.R13 + 12u), ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34004100u, true);
                goto _p34004100;
                _p34004032:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004032u, 2, true);
                NoteBlock(ctx, 34004032u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent)) HandleEvents(ctx, 34004032u);
                /* cmp ctx.R2, #10 (0xa) */ { uint _v3 = ctx.R2 - 10u; ctx.Z = _v3 == 0; };
                // A character of 10 does not call the callee; it resets x to the start, moves y
                // down by one step and sets the new-line flag again.
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34004032u, 5, true);
                    ctx.R0 = Loads.Word((ctx.R13 + 20u));
                    ctx.R6 = Loads.Word((ctx.R13 + 16u));
                    ctx.R7 = (ctx.R7 + ctx.R0);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34004092u, true);
                    goto _p34004092;
                }
                else
                    Scheduler.Cycles += CPUTiming.JumpCycles(34004046u, true);
                _p34004046:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004032u, 8, true);
                // y goes in the first outgoing stack slot and the caller's first stack argument in
                // the second, with r1 set back to the function's original r1 and r3 to the current
                // x.
                Write32(ctx.R13, ctx.R7);
                ctx.R0 = Loads.Word((ctx.R13 + 56u));
                ctx.R1 = Loads.Word((ctx.R13 + 8u));
                Write32((ctx.R13 + 4u), ctx.R0);
                ctx.R0 = Loads.Word((ctx.R13 + 32u));
                /* add ctx.R3, ctx.R6, #0 (0x0) */ { uint _v4 = ctx.R6 + 0u; ctx.N = (int)_v4 < 0; ctx.Z = _v4 == 0; ctx.C = _v4 < ctx.R6; ctx.V = ((int)((ctx.R6 ^ _v4) & (0 ^ _v4))) < 0; ctx.R3 = _v4; };
                Scheduler.Cycles += CPUTiming.JumpCycles(33929896u, true);
                ctx.R14 = 34004063u;
                PushActiveCall(34004062u);
                Funcs.FUN_0205BAA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34004062u)) return;
                _p34004062:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004032u, 1, true) + CPUTiming.FetchCycles(34004064u, 5, true);
                ctx.R1 = Loads.Word((ctx.R13 + 12u));
                // x advances by the callee's return value plus the extra advance; for example, a
                // return of 6 with an advance of 1 moves x from 10 to 17.
                ctx.R0 = (ctx.R1 + ctx.R0);
                ctx.R6 = (ctx.R6 + ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5);
                /* cmp r0, r6 (0x6) */ { uint _v5 = ctx.R0; uint _v6 = ctx.R6; uint _v7 = _v5 - _v6; ctx.N = (int)_v7 < 0; ctx.V = ((int)((_v5 ^ _v6) & (_v5 ^ _v7))) < 0; };
                // The comparison is signed: the stored maximum is replaced only when it is less
                // than the new x.
                if ((ctx.N == ctx.V))
                    Scheduler.Cycles += CPUTiming.JumpCycles(34004076u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34004064u, 1, true);
                    Write32(ctx.R5, ctx.R6);
                }
                _p34004076:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004064u, 3, true);
                ctx.R0 = Loads.Word((ctx.R13 + 24u));
                /* cmp r0, #0 (0x0) */ { uint _v8 = ctx.R0; ctx.Z = _v8 == 0; };
                // The height grows only at the first drawn character of each line, so lines
                // holding only a newline add nothing, and a string of 0 lines leaves the height at
                // 0.
                if ((ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34004094u, true);
                    goto _p34004094;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34004064u, 5, true);
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R0 = Loads.Word((ctx.R13 + 20u));
                ctx.R0 = (ctx.R1 + ctx.R0);
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = 0u;
                // Both paths meet here: the newline path stores 1 into the flag, and the first
                // drawn character of a line stores 0.
                _p34004092:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004064u, 1, true);
                Write32((ctx.R13 + 24u), ctx.R0);
                _p34004094:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004064u, 1, true) + CPUTiming.FetchCycles(34004096u, 2, true);
                ctx.R0 = Loads.Word((ctx.R13 + 28u));
                ctx.R0 = (ctx.R0 + 2u);
                Write32((ctx.R13 + 28u), ctx.R0);
                _p34004100:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34004096u, 4, true);
                ctx.R0 = Loads.Word((ctx.R13 + 28u));
                // The loop ends at the first halfword that is 0, which may be the first one, in
                // which case no callee is called.
                ctx.R2 = Loads.Halfword(ctx.R0);
                /* cmp ctx.R2, #0 (0x0) */ { uint _v9 = ctx.R2 - 0u; ctx.Z = _v9 == 0; };
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34004032u, true);
                    goto _p34004032;
                }
                else
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34004096u, 6, true);
                // The final width is the largest x minus the starting x; for a start of 8 and a
                // maximum of 50 the result is 42.
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = Loads.Word((ctx.R13 + 16u));
                /* subs r0, r1, r0 (0x0) */ { uint _v10 = ctx.R1; uint _v11 = ctx.R0; uint _v12 = _v10 - _v11 /* r0 */; ctx.N = (int)_v12 < 0; ctx.Z = _v12 == 0; ctx.C = _v10 >= _v11; ctx.V = ((int)((_v10 ^ _v11) & (_v10 ^ _v12))) < 0; ctx.R0 = /* r0 */ _v12; };
                Write32(ctx.R5, ctx.R0);
                /* add sp, sp, #36 (0x24) */ ctx.R13 = ctx.R13 + 36u;
                /* pop {r4, r5, r6, r7, pc} */
                uint _addr34004118 = ctx.R13;
                ctx.R4 = Read32(_addr34004118);
                ctx.R5 = Read32(_addr34004118 + 4u);
                ctx.R6 = Read32(_addr34004118 + 8u);
                ctx.R7 = Read32(_addr34004118 + 12u);
                uint _target34004118 = Read32(_addr34004118 + 16u);
                // The cycles saved on the sequential pop are subtracted, mirroring the push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr34004118, 5, false);
                ctx.R13 = _addr34004118 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target34004118, (_target34004118 & 1u) != 0);
                // The usual case is a return to the caller's own address, which skips the dispatch
                // below.
                if ((_target34004118 & ~1u) == _recomp_return_pc_1) goto _p34004118_end_2;
                switch (_target34004118 & ~1u)
                {
                    case 34004032u: goto _p34004032;
                    case 34004046u: goto _p34004046;
                    case 34004076u: goto _p34004076;
                    case 34004092u: goto _p34004092;
                    case 34004094u: goto _p34004094;
                    case 34004100u: goto _p34004100;
                    default:
                        // A target inside this function's body that has no label cannot be
                        // resumed, so it raises JumpError rather than jumping.
                        if (((_target34004118 & ~1u) >= 34003974u && (_target34004118 & ~1u) < 34004120u)) throw JumpError("FUN_0206DC04", 34004118u, _target34004118);
                        {
                            uint _indirect_lr_tmp_13 = ctx.R14;
                            // Any other target is run as an indirect jump, and then TailJump
                            // continues towards this function's own return address.
                            IndirectJump(ctx, _target34004118);
                            TailJump(ctx, _indirect_lr_tmp_13, _recomp_return_pc_1);
                        }
                        break;
                }
                _p34004118_end_2:;
                // CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_target34004118 & 1u) << 5), 255);
            }
        }
    }
}

/*
 * These five methods emulate guest CPU routines against a shared RecompContext, charging fetch,
 * jump and memory cycles to NTRModern.ARM9.Scheduler.Cycles and calling HandleEvents once Cycles
 * reaches NextEvent. FUN_0209A2E4 is the centre: it calls FUN_020018C0 on an object field, and
 * calls FUN_0209A370 and FUN_0209A394, which each pack register and stack arguments into one word
 * and store it at a fixed address. It also stores fixed and object-derived values at offsets from
 * 0x0400046C. FUN_0209A2D0 and FUN_0209A3D0 stand alone. Each method compares its final return
 * address with the caller's link register and can resume after a call when an unwind is pending.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the incoming R0 in R4, passes it to FUN_0202B05C and then to FUN_0205799C, and
        /// returns that same value in R0. R4 is saved on entry and restored on exit, so the
        /// caller's R4 is preserved.
        /// </summary>
        public static void FUN_0209A2D0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0209A2D0);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped
            // address against it to choose between a plain return and an indirect jump.
            uint exitLR = ctx.R14 & ~1u;
            // A pending resume jumps to the label just after the call whose return address
            // matches. That skips the prologue, so the resumed path relies on the stack frame and
            // R4 left by the earlier pass.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209A2D8))
                    goto L_L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209A2DE))
                    goto L_L1;
            }
            // Fetch cost is added before the event check, so a block that crosses NextEvent lets
            // HandleEvents run before the block's stores happen.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A2C0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209A2D0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209A2D0u);
            { uint _a = (uint)ctx.R13; uint _sp = _a - 8u; NTRModern.ARM9.Memory.Write32(_sp, ctx.R4); NTRModern.ARM9.Memory.Write32(_sp + 4, ctx.R14); NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 2, true); ctx.R13 = _a - 8u; }
            { uint _lhs = ctx.R0; uint _rhs = 0u; uint _packed = _lhs + _rhs;
                // Adding zero copies R0 into R4 and still sets N, Z, C and V as a flag-setting
                // move would. C and V always come out clear, because nothing can carry or overflow
                // when zero is added.
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.C = _packed < _lhs; ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0;
                ctx.R4 = _packed; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B05Cu, true);
            // The return address carries bit 0 set to mark Thumb state. The callee strips that bit
            // into its own exitLR, so 0x0209A2D9 matches a popped 0x0209A2D8 or 0x0209A2D9.
            ctx.R14 = 0x0209A2D9;
            // Records the return point so an unwind can find this frame again and re-enter at L_L0
            // through TakePendingResume.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0209A2D8);
            Funcs.FUN_0202B05C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind this frame returns at once unless TryResumeAt accepts 0x0209A2D8.
            // If it does, execution falls through into the code after the call.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209A2D8))
                return;
            L_L0:;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A2C0u, 3, true);
            { uint _lhs = ctx.R4; uint _rhs = 0u; uint _packed = _lhs + _rhs;
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.C = _packed < _lhs; ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0;
                ctx.R0 = _packed; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x0209A2DF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0209A2DE);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209A2DE))
                return;
            L_L1:;

            // The closing block costs one extra cycle plus fetches from two lines, 0x0209A2C0 and
            // 0x0209A2E0, because its instructions straddle the line boundary.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A2C0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A2E0u, 1, true);
            { uint _lhs = ctx.R4; uint _rhs = 0u; uint _packed = _lhs + _rhs;
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.C = _packed < _lhs; ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0;
                ctx.R0 = _packed; }
            { uint _a = (uint)ctx.R13; uint _sp = _a; ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp); uint _pcw = NTRModern.ARM9.Memory.Read32(_sp + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 2, false); ctx.R13 = _a + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pcw, (_pcw & 1u) != 0u);
                // A popped address equal to exitLR is an ordinary return. The CPSR write after
                // this block then sets bit 5, the Thumb flag, from bit 0 of the popped word.
                if ((_pcw & ~1u) != exitLR) {
                    // Targets inside this routine's own range [0x0209A2D2, 0x0209A2E2) throw. For
                    // example, 0x0209A2D6 − 0x0209A2D2 = 4 < 0x10 throws. The entry 0x0209A2D0
                    // wraps to 0xFFFFFFFE and does not throw.
                    if ((_pcw & ~1u) - (0x0209A2D2u) < 0x10u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A2D0", 0x0209A2E0u, _pcw);
                    // Any other foreign target runs through IndirectJump. TailJump then gets the
                    // R14 value taken before that call, together with exitLR.
                    uint _ret = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pcw); LibRecomp.ARM9.Recomp.TailJump(ctx, _ret, exitLR);
                } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcw & 1u) << 5), 255); }
            return;
        }

        /// <summary>
        /// Frames 24 bytes of saved registers plus 16 bytes of outgoing stack arguments. It calls
        /// FUN_020018C0 on the object in R0 plus 32, then issues two packed writes through
        /// FUN_0209A370 and FUN_0209A394. Finally it stores constants and values derived from the
        /// object's halfword at offset 80 at offsets from 0x0400046C.
        /// </summary>
        public static void FUN_0209A2E4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0209A2E4);
            uint exitLR = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // There are three resume points, one after each call. The values are the return
                // addresses without the Thumb bit.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209A2F0))
                    goto L_L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209A310))
                    goto L_L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0209A326))
                    goto L_L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A2E0u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209A2E4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209A2E4u);
            { uint _a = (uint)ctx.R13; uint _sp = _a - 24u; NTRModern.ARM9.Memory.Write32(_sp, ctx.R3); NTRModern.ARM9.Memory.Write32(_sp + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(_sp + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(_sp + 12, ctx.R6); NTRModern.ARM9.Memory.Write32(_sp + 16, ctx.R7); NTRModern.ARM9.Memory.Write32(_sp + 20, ctx.R14); NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 6, true); ctx.R13 = _a - 24u; }
            { ctx.R13 = ctx.R13 - 16u;
                // R5 keeps the object pointer across all three calls for the later reads at +88
                // and +80. The 16 bytes just reserved below the saved registers hold the callees'
                // stack arguments at SP, SP+4, SP+8 and SP+12.
                ctx.R5 = ctx.R0;
                { uint _lhs = ctx.R0; uint _rhs = 32u; uint _packed = _lhs + _rhs;
                    ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.C = _packed < _lhs; ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0;
                    // The callee receives the object address plus 32. For an object at 0x02100000,
                    // R0 becomes 0x02100020.
                    ctx.R0 = _packed; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020018C0u, true);
                ctx.R14 = 0x0209A2F1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0209A2F0);
                Funcs.FUN_020018C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209A2F0))
                    return;
            }
L_L0:;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A2E0u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A300u, 8, true);
            ctx.R0 = 2u;
            // Charges the cost of reading the constant's word from 0x0209A36C before R4 takes it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0209A36Cu);
            // R4 keeps this base through both packing calls, because each callee restores R4 from
            // its stack before returning. The later stores at R4+20, +32, +40, +148 and +152
            // depend on that.
            ctx.R4 = 0x0400046Cu;
            { uint _lhs = ctx.R0; uint _rhs = ctx.R0; int _sh = (int)(18u & 0xff); uint _packed = _lhs << _sh; ctx.C = (_sh == 0) ? ctx.C : ((_lhs >> (32 - _sh)) & 1u) != 0; ctx.R0 = _packed; }
            // The next line shifts 2 left by 18, so the stored value is 0x00080000. The same word
            // goes to 0x0400046C three times, as three separate Write32 calls.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            // The word at object+88 becomes FUN_0209A370's first stack argument. R6 is zeroed here
            // and serves as the zero source for every later zero store.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 88u);
            ctx.R6 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            // Arguments R0=0, R1=0, R2=3 and R3=63 give FUN_0209A370 the packed word 3<<6 | 63<<24
            // | w<<16 = 0x3F0000C0 | (w<<16), where w is the word from object+88. The second stack
            // argument is 0.
            ctx.R2 = 3u;
            { uint _packed = 63u;
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0;
                ctx.R3 = _packed; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0209A370u, true);
            ctx.R14 = 0x0209A311;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0209A310);
            Funcs.FUN_0209A370(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209A310))
                return;
L_L1:;

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A300u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A320u, 3, true);
            // The four stack arguments for FUN_0209A394 are 0, 0, 1, 0. Only the third is
            // non-zero, and R7 keeps the 1 for the shifts further down.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R7 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R7);
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            // With R0 to R3 all zero and only stack argument 2 set, FUN_0209A394 computes 1<<29 =
            // 0x20000000.
            ctx.R2 = 0u;
            { uint _packed = 0u;
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0;
                ctx.R3 = _packed; }
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0209A394u, true);
            ctx.R14 = 0x0209A327;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0209A326);
            Funcs.FUN_0209A394(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0209A326))
                return;
L_L2:;

            // This block costs one extra cycle plus fetches across three lines. Under normal flow
            // R4 still equals 0x0400046C here.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A320u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A340u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A360u, 5, true);
            ctx.R0 = 31u;
            // Stores 31 at 0x0400046C+20 = 0x04000480. The add that follows targets 0x0400046C+148
            // = 0x04000500, which gets zero.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 148u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            { uint _lhs = ctx.R7; uint _rhs = 10u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            // Targets 0x0400046C+32 = 0x0400048C. That address receives 1<<10 = 0x400 and then
            // zero, as two ordered stores.
            ctx.R0 = ctx.R0 + 32u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 80u;
            // Reads the unsigned halfword at object+80. The first word written to 0x04000494 is
            // that halfword shifted left 16, ORed with 1<<13. For a halfword of 5 this gives
            // 0x00052000.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            { uint _lhs = ctx.R0; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R7; uint _rhs = 13u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R0 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = ctx.R0; uint _packed = _lhs | _rhs; ctx.R1 = _packed; }
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 40u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 80u;
            // Rereads the same halfword as signed and negates it. The shift pairs keep only its
            // low 16 bits, so the value is moved back to the top half. For 5 the result is
            // 0xFFFB0000 | 0x2000 = 0xFFFB2000, stored again at 0x04000494, since R0 is unchanged.
            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // R4 now points at 0x0400046C+152 = 0x04000504, which receives zero after the second
            // 0x04000494 store.
            ctx.R4 = ctx.R4 + 152u;
            { uint _lhs = ctx.R1; uint _rhs = 0u; uint _packed = unchecked(_rhs - _lhs);
                ctx.V = (((_rhs ^ _lhs) & (_rhs ^ _packed)) >> 31) != 0; ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _sh == 0 ? _lhs : (uint)((int)_lhs >> _sh); ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _sh == 0 ? _lhs : _lhs >> _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R2 = _packed; }
            { uint _lhs = ctx.R7; uint _rhs = 13u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.C = (_sh == 0) ? ctx.C : ((_lhs >> (32 - _sh)) & 1u) != 0; ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = ctx.R2; uint _packed = _lhs | _rhs;
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.R1 = _packed; }
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R6);
            // Releases the 16-byte argument area first, so the pop reads the registers saved on
            // entry.
            ctx.R13 = ctx.R13 + 16u;
            { uint _a = (uint)ctx.R13; uint _sp = _a; ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp); ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp + 8); ctx.R6 = NTRModern.ARM9.Memory.Read32(_sp + 12); ctx.R7 = NTRModern.ARM9.Memory.Read32(_sp + 16); uint _pcw = NTRModern.ARM9.Memory.Read32(_sp + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 6, false); ctx.R13 = _a + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pcw, (_pcw & 1u) != 0u);
                if ((_pcw & ~1u) != exitLR) {
                    // The excluded range [0x0209A2E6, 0x0209A370) covers this routine's own body,
                    // so a popped address landing inside it throws rather than jumping.
                    if ((_pcw & ~1u) - (0x0209A2E6u) < 0x8au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A2E4", 0x0209A368u, _pcw);
                    uint _ret = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pcw); LibRecomp.ARM9.Recomp.TailJump(ctx, _ret, exitLR);
                } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcw & 1u) << 5), 255); }
            return;
        }

        /// <summary>
        /// Builds one word as R0 | R1&lt;&lt;4 | R2&lt;&lt;6 | R3&lt;&lt;24 | s0&lt;&lt;16 | s1,
        /// where s0 and s1 are the caller's first two stack arguments, and writes it to 0x040004A4.
        /// Fields are not masked, so an oversized argument spills into neighbouring bits.
        /// </summary>
        public static void FUN_0209A370(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0209A370);
            uint exitLR = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A360u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A380u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209A370u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209A370u);
            { uint _a = (uint)ctx.R13; uint _sp = _a - 16u; NTRModern.ARM9.Memory.Write32(_sp, ctx.R3); NTRModern.ARM9.Memory.Write32(_sp + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(_sp + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(_sp + 12, ctx.R14); NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, true); ctx.R13 = _a - 16u; }
            // After the 16-byte push, the caller's first stack argument sits at SP+16 and its
            // second at SP+20.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            { uint _lhs = ctx.R1; uint _rhs = 4u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R4; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R5 = _packed; }
            { uint _lhs = ctx.R3; uint _rhs = 24u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R4 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R1; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R2; uint _rhs = 6u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R2 = _packed; }
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            { uint _lhs = ctx.R0; uint _rhs = ctx.R2; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R3; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R4; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R5; uint _rhs = 0u; uint _packed = _lhs + _rhs;
                ctx.C = _packed < _lhs; ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0;
                ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = ctx.R0; uint _packed = _lhs | _rhs;
                // This final OR sets N and Z from the packed word. Those flags are what the caller
                // sees on return.
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.R1 = _packed; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0209A390u);
            ctx.R0 = 0x040004A4u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            { uint _a = (uint)ctx.R13; uint _sp = _a; ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp); ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp + 8); uint _pcw = NTRModern.ARM9.Memory.Read32(_sp + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 4, false); ctx.R13 = _a + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pcw, (_pcw & 1u) != 0u);
                if ((_pcw & ~1u) != exitLR) {
                    if ((_pcw & ~1u) - (0x0209A372u) < 0x22u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A370", 0x0209A38Eu, _pcw);
                    uint _ret = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pcw); LibRecomp.ARM9.Recomp.TailJump(ctx, _ret, exitLR);
                } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcw & 1u) << 5), 255); }
            return;
        }

        /// <summary>
        /// Packs a0&lt;&lt;26 | a1&lt;&lt;30 | a2&lt;&lt;20 | a3&lt;&lt;23 | s0&lt;&lt;16 |
        /// s1&lt;&lt;18 | s2&lt;&lt;29 | s3&gt;&gt;3 and writes it to 0x040004A8. Here a0 to a3 are
        /// R0 to R3 and s0 to s3 are the caller's four stack arguments. Fields are not masked.
        /// </summary>
        public static void FUN_0209A394(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0209A394);
            uint exitLR = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A380u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A3A0u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A3C0u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209A394u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209A394u);
            { uint _a = (uint)ctx.R13; uint _sp = _a - 24u; NTRModern.ARM9.Memory.Write32(_sp, ctx.R3); NTRModern.ARM9.Memory.Write32(_sp + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(_sp + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(_sp + 12, ctx.R6); NTRModern.ARM9.Memory.Write32(_sp + 16, ctx.R7); NTRModern.ARM9.Memory.Write32(_sp + 20, ctx.R14); NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 6, true); ctx.R13 = _a - 24u; }
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R1;
            // After the 24-byte push, stack arguments s0 to s3 sit at SP+24, +28, +32 and +36.
            // This line reads s2 and the next reads s3.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            { uint _lhs = ctx.R1; uint _rhs = 29u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R5 = _packed; }
            ctx.R6 = ctx.R2;
            // The next unnumbered line shifts s3 right by 3, so s3's low three bits are dropped.
            // For s3 = 0x28 it contributes 0x5.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            { uint _lhs = ctx.R7; uint _rhs = 3u; int _sh = (int)(_rhs & 0xff); uint _packed = _sh == 0 ? _lhs : _lhs >> _sh; ctx.R7 = _packed; }
            { uint _lhs = ctx.R4; uint _rhs = 26u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R4 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 18u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R2 = _packed; }
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            { uint _lhs = ctx.R0; uint _rhs = 30u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R0 = _packed; }
            { uint _lhs = ctx.R4; uint _rhs = ctx.R7; uint _packed = _lhs | _rhs; ctx.R4 = _packed; }
            { uint _lhs = ctx.R6; uint _rhs = 20u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R6 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R4; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R3; uint _rhs = 23u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R3 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R6; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 16u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R3; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R1; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R2; uint _packed = _lhs | _rhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R5; uint _rhs = 0u; uint _packed = _lhs + _rhs;
                ctx.C = _packed < _lhs; ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0;
                ctx.R1 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = ctx.R0; uint _packed = _lhs | _rhs;
                // The final OR sets N and Z from the packed word. The value stored is exactly this
                // word.
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.R1 = _packed; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0209A3CCu);
            ctx.R0 = 0x040004A8u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            { uint _a = (uint)ctx.R13; uint _sp = _a; ctx.R3 = NTRModern.ARM9.Memory.Read32(_sp); ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp + 8); ctx.R6 = NTRModern.ARM9.Memory.Read32(_sp + 12); ctx.R7 = NTRModern.ARM9.Memory.Read32(_sp + 16); uint _pcw = NTRModern.ARM9.Memory.Read32(_sp + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp, 6, false); ctx.R13 = _a + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pcw, (_pcw & 1u) != 0u);
                if ((_pcw & ~1u) != exitLR) {
                    if ((_pcw & ~1u) - (0x0209A396u) < 0x3au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A394", 0x0209A3C8u, _pcw);
                    uint _ret = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pcw); LibRecomp.ARM9.Recomp.TailJump(ctx, _ret, exitLR);
                } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcw & 1u) << 5), 255); }
            return;
        }

        /// <summary>
        /// Reads the word at R0+76 and returns its low 32 bits shifted left 7, in R0. It does this
        /// by forming a 64-bit sign-extended value shifted left 19, adding 0x800, and shifting the
        /// pair right 12. It needs no stack frame.
        /// </summary>
        public static void FUN_0209A3D0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0209A3D0);
            uint exitLR = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A3C0u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0209A3E0u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0209A3D0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0209A3D0u);
            // The arithmetic shift by 31 makes R1 either 0 or 0xFFFFFFFF. R3 then becomes the high
            // word of the sign-extended value shifted left 19.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 76u);
            { uint _lhs = ctx.R2; uint _rhs = 31u; int _sh = (int)(_rhs & 0xff); uint _packed = _sh == 0 ? _lhs : (uint)((int)_lhs >> _sh); ctx.R1 = _packed; }
            { uint _lhs = ctx.R2; uint _rhs = 13u; int _sh = (int)(_rhs & 0xff); uint _packed = _sh == 0 ? _lhs : _lhs >> _sh; ctx.R0 = _packed; }
            { uint _lhs = ctx.R1; uint _rhs = 19u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R3 = _packed; }
            { uint _lhs = ctx.R3; uint _rhs = ctx.R0; uint _packed = _lhs | _rhs; ctx.R3 = _packed; }
            // This becomes 2<<10 = 0x800. It is added to the low word, and the carry is passed
            // into R3 by the add-with-carry that follows.
            ctx.R0 = 2u;
            { uint _lhs = ctx.R2; uint _rhs = 19u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R2 = _packed; }
            ctx.R1 = 0u;
            { uint _lhs = ctx.R0; uint _rhs = 10u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R0 = _packed; }
            { uint _lhs = ctx.R2; uint _rhs = ctx.R0; uint _packed = _lhs + _rhs;
                ctx.C = _packed < _lhs; ctx.R0 = _packed; }
            { uint _lhs = ctx.R3; uint _rhs = ctx.R1; uint _chain = (uint)(ctx.C ? 1 : 0); uint _packed = _lhs + _rhs + _chain;
                // Worked example for a word of 3: the low word is 0x180000, plus 0x800 gives
                // 0x180800 with no carry, and the high word is 0. The result is 0x180800>>12 =
                // 0x180. For a word of −1 the result is 0xFFFFFF80.
                ctx.V = (((_lhs ^ _packed) & (_rhs ^ _packed)) >> 31) != 0; ctx.R3 = _packed; }
            { uint _lhs = ctx.R3; uint _rhs = 20u; int _sh = (int)(_rhs & 0xff); uint _packed = _lhs << _sh; ctx.R1 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = 12u; int _sh = (int)(_rhs & 0xff); uint _packed = _sh == 0 ? _lhs : _lhs >> _sh; ctx.C = (_sh == 0) ? ctx.C : ((_lhs >> (_sh - 1)) & 1u) != 0; ctx.R0 = _packed; }
            { uint _lhs = ctx.R0; uint _rhs = ctx.R1; uint _packed = _lhs | _rhs;
                // Merges the high word shifted left 20 with the low word shifted right 12. N and Z
                // describe the returned value.
                ctx.N = (int)_packed < 0; ctx.Z = _packed == 0; ctx.R0 = _packed; }
            { uint _pcw = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pcw, (_pcw & 1u) != 0u);
                // The return target is R14 itself, since this routine pushed nothing. The
                // following CPSR write therefore takes the Thumb bit from R14's bit 0.
                if ((_pcw & ~1u) != exitLR) {
                    if ((_pcw & ~1u) - (0x0209A3D2u) < 0x1cu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209A3D0", 0x0209A3ECu, _pcw);
                    uint _ret = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pcw); LibRecomp.ARM9.Recomp.TailJump(ctx, _ret, exitLR);
                } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255); }
            return;
        }
    }
}

/*
 * Runs one ARM9 Thumb routine on a shared RecompContext, adding fetch and jump costs to
 * Scheduler.Cycles and servicing due events at two block starts. It saves R4–R6 and LR on the
 * emulated stack, then calls a function pointer reached through the object at offset 16 of the R0
 * argument, first with R1 = 0. Unless the caller's R1 is zero or equals that first result, it
 * calls again with R1 set to the caller's R1. It then copies fields into the outer object and
 * rewrites the low two bits of its halfword at +4. The first result is returned in R0, and the
 * popped return address picks a local label, the caller or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206B614(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206B614);

            // Caller's return address with the Thumb bit cleared, kept so the epilogue can tell a
            // plain return from any other popped address.
            uint entryLR = ctx.R14 & ~1u;

            // A pending resume jumps straight to the label for the saved address, past the
            // prologue, so the stack is not pushed a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206B624)) goto PP_0206B624;
                if (Recomp.TakePendingResume(0x0206B638)) goto PP_0206B638;
                if (Recomp.TakePendingResume(0x0206B65E)) goto PP_0206B65E;
                if (Recomp.TakePendingResume(0x0206B666)) goto PP_0206B666;
                if (Recomp.TakePendingResume(0x0206B66C)) goto PP_0206B66C;
                if (Recomp.TakePendingResume(0x0206B676)) goto PP_0206B676;
                if (Recomp.TakePendingResume(0x0206B680)) goto PP_0206B680;
                if (Recomp.TakePendingResume(0x0206B688)) goto PP_0206B688;
            }
            // Prologue fetch costs are split over two address ranges, 6 and 2 Thumb instructions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B600, 6, thumb: true) + CPUTiming.FetchCycles(0x0206B620, 2, thumb: true);

            Recomp.NoteBlock(ctx, 0x0206B614);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206B614);
            }
            // Pushes R4, R5, R6 and LR upward from SP-16, the same layout the epilogue pops.
            var _spD614 = ctx.R13;
            var _spE614 = _spD614 - 16u;
            Memory.Write32((_spE614), ctx.R4);
            Memory.Write32((_spE614 + 4u), ctx.R5);
            Memory.Write32((_spE614 + 8u), ctx.R6);
            Memory.Write32((_spE614 + 12u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((_spE614), 4, true);
            ctx.R13 = _spD614 - 16u;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            // R4 = R1 + 0, so C and V come out false: R1 = 0xFFFFFFFF gives R4 = 0xFFFFFFFF and no
            // carry.
            uint _s = ctx.R1, _s_rs = 0u, _r = _s + _s_rs;
            ctx.C = _r < _s;
            ctx.V = (int)((_s ^ _r) & (_s_rs ^ _r)) < 0;
            ctx.R4 = _r;
            // The callee is the word at offset 20 of the table whose address is the inner object's
            // first word, and the inner object stays in R0 as the first argument.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R2 = Loads.Word(ctx.R2 + 20u);
            ctx.R14 = 0x0206B625u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0);
            ctx.R14 = 0x0206B625u;
            Recomp.LookupFunc(ctx.R2)(ctx);
            // If a stack unwind is running and cannot resume at this address, control leaves the
            // routine here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B624)) return;
          PP_0206B624:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B620, 3, thumb: true);
            // R6 holds the first call's result until the epilogue returns it.
            ctx.R6 = ctx.R0;
            // A zero R1 from the caller ends the routine with only the first call made.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B688, thumb: true);
                goto PP_0206B688;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B620, 2, thumb: true);
            // Equal values skip the second call and the field updates.
            ctx.Z = ctx.R6 - ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B688, thumb: true);
                goto PP_0206B688;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B620, 5, thumb: true);
            // R0 is reloaded because the first call left its result there.
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            uint _ftmp8;
            uint _bf8, _lf8;
            _lf8 = (ctx.R4);
            _bf8 = (0u);
            _ftmp8 = (_lf8 + _bf8);
            ctx.N = (int)(_ftmp8) < 0;
            ctx.Z = (_ftmp8) == 0;
            ctx.C = (_ftmp8) < _lf8;
            ctx.V = ((int)((_lf8 ^ _ftmp8) & (_bf8 ^ _ftmp8)) < 0);
            ctx.R1 = _ftmp8;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 20u);
            ctx.R14 = 0x0206B639u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0);
            ctx.R14 = 0x0206B639u;
            Recomp.LookupFunc(ctx.R2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206B638)) return;
          PP_0206B638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B620, 4, thumb: true) + CPUTiming.FetchCycles(0x0206B640, 10, thumb: true);
            // Offsets 24 and 32 of the inner object are copied to offsets 24 and 20 of the outer
            // object.
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = Loads.Word(ctx.R0 + 24u);
            Memory.Write32((ctx.R5 + 24u), ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 32u);
            Memory.Write32((ctx.R5 + 20u), ctx.R0);
            ctx.R0 = ctx.R1;
            // R0 and R1 both become the copied pointer plus 184, and that address is stored at
            // outer +28 before its word is read.
            ctx.R0 += 184;
            ctx.R1 += 184;
            Memory.Write32((ctx.R5 + 28u), ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1);
            // Extracts bits 10–14 as a five-bit value: word 0x00000C00 shifts to 0x18000000, then
            // down to 3.
            ctx.R0 <<= 17;
            ctx.R0 >>= 27;
            // Field 1 sets the low bits to 1, 3 to 2, 5 to 3, and any other value clears them.
            ctx.Z = ctx.R0 - 1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B65E, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B640, 2, thumb: true);
                ctx.Z = ctx.R0 - 3 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B66C, thumb: true);
                    goto PP_0206B66C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B640, 2, thumb: true);
                ctx.Z = ctx.R0 - 5 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B676, thumb: true);
                    goto PP_0206B676;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B640, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B680, thumb: true);
                goto PP_0206B680;
            }
          PP_0206B65E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B640, 1, thumb: true) + CPUTiming.FetchCycles(0x0206B660, 3, thumb: true);
            // Every case clears bits 0–1 with ~3 and ORs in its value at PP_0206B666: halfword
            // 0x0105 with field 3 becomes 0x0104 | 2 = 0x0106.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 3;
            ctx.R1 = ~ctx.R0 & ctx.R1;
            ctx.R0 = 1;
          PP_0206B666:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B660, 3, thumb: true);

            // Second block start, where due events are serviced before the shared store.
            Recomp.NoteBlock(ctx, 0x0206B666);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206B666);
            }
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16((ctx.R5 + 4u), (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B688, thumb: true);
            goto PP_0206B688;
          PP_0206B66C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B660, 5, thumb: true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 3;
            ctx.R1 = ~ctx.R0 & ctx.R1;
            ctx.R0 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B666, thumb: true);
            goto PP_0206B666;
          PP_0206B676:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B660, 5, thumb: true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 3;
            ctx.R1 = ~ctx.R0 & ctx.R1;
            ctx.R0 = 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B666, thumb: true);
            goto PP_0206B666;
          PP_0206B680:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B680, 4, thumb: true);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 3;
            ctx.R1 = ~ctx.R0 & ctx.R1;
            // The fallthrough case stores the halfword with only bits 0–1 cleared.
            Memory.Write16((ctx.R5 + 4u), (ushort)ctx.R1);
          PP_0206B688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206B680, 2, thumb: true) + 1;
            // Returns the first call's result, with N and Z set from it and C and V cleared.
            ctx.R0 = ctx.R6;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            var _sp0688 = ctx.R13;
            ctx.R4 = Memory.Read32((_sp0688));
            ctx.R5 = Memory.Read32((_sp0688 + 4u));
            ctx.R6 = Memory.Read32((_sp0688 + 8u));
            var _lr = Memory.Read32((_sp0688 + 12u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((_sp0688), 4, false);
            ctx.R13 = _sp0688 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles((_lr), (_lr & 1u) != 0);
            // A return to the caller skips the dispatch and only updates the Thumb bit.
            if ((_lr & ~1u) == entryLR) goto PP_0688_stack;
            // A popped address at one of this routine's labels continues there instead of leaving.
            switch (_lr & ~1u)
            {
                case 0x0206B624: goto PP_0206B624;
                case 0x0206B638: goto PP_0206B638;
                case 0x0206B65E: goto PP_0206B65E;
                case 0x0206B666: goto PP_0206B666;
                case 0x0206B66C: goto PP_0206B66C;
                case 0x0206B676: goto PP_0206B676;
                case 0x0206B680: goto PP_0206B680;
                case 0x0206B688: goto PP_0206B688;
            }
            // Any other address inside this routine's range has no label to land on and throws.
            if ((_lr & ~1u) >= 0x0206B616u && (_lr & ~1u) <= 0x0206B68Bu) throw Recomp.JumpError("FUN_0206B614", 0x0206B68Au, _lr);
            var _tco = ctx.R14;
            // An address outside the routine is followed as an indirect jump, then TailJump is
            // given the saved R14 and the entry return address.
            Recomp.IndirectJump(ctx, _lr);
            Recomp.TailJump(ctx, _tco, entryLR);
PP_0688_stack: ;
            // CPSR bit 5 (Thumb state) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~32u | (_lr & 1u) << 5, 255);
            return;
        }
    }
}

/*
 * Six recompiled ARM7 routines that each fill a record in emulated memory at the address in R0 and
 * pass it to FUN_027E11A0. Every routine charges its cycles, services any due scheduler event,
 * pushes callee-saved registers and LR onto the emulated stack, zeroes six header halfwords at
 * offsets 0–10, and stores a 16-bit value at 12 and a halfword count N at 14. Five of them then
 * write register or stack arguments as payload from offset 16; each appends a two-halfword trailer
 * at 16 + 2N holding the offset-12 value and 1. After the call they pop the saved registers, set
 * R0 to R4 + 16 (the trailer address if R4 comes back unchanged) and leave through a checked
 * return that sets the Thumb bit from the popped LR. Pending-resume and unwinding checks around
 * the call let a suspended execution re-enter just after the call without rerunning the prologue.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Builds a count-4 record: R1 and R2 go in as halfwords at 16 and 18, and R3 as a word
            /// at 20, so the payload spans offsets 16–23 and the trailer lands at 24 and 26. The
            /// header value is the low 16 bits of the word read from a fixed address by Loads.Word.
            /// </summary>
            public static void FUN_027E31D8(RecompContext ctx)
            {
                // The entry address recorded here is this function's own address, and the same
                // value is the block id passed to NoteBlock and HandleEvents.
                Recomp.NoteEntry(41824728u);
                // The incoming return address with bit 0 cleared, compared against the popped LR
                // at exit to choose between a plain return and an indirect jump.
                uint localLR = (ctx.R14 & ~1u);

                // When a suspended execution is pending at the post-call address,
                // TakePendingResume consumes it and the prologue and call are skipped, so control
                // goes straight to the shared epilogue.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41824812u))
                {
                    // The whole pre-call block is charged up front, so HandleEvents runs any event
                    // that has fallen due before any memory is touched.
                    Scheduler.Cycles += 284;
                    Recomp.NoteBlock(ctx, 41824728u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41824728u);
                    uint tmp0 = ctx.R13;
                    // Pushes R4 and then LR as two words 8 bytes below SP, with R4 at the lower
                    // address. SequentialSaving takes back cycles for the sequential second
                    // access.
                    uint tmp1 = (tmp0 - 8u);
                    Memory.Write32(tmp1, ctx.R4);
                    Memory.Write32((tmp1 + 4u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 2);
                    ctx.R13 = (tmp0 - 8u);
                    // R4 is free as scratch now that its old value is on the stack.
                    ctx.R4 = Loads.Word(41824824u);
                    ctx.R14 = 0u;
                    // The loaded word is stored as a halfword and read back, so R12 holds only its
                    // low 16 bits for the trailer copy.
                    Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R4);
                    ctx.R12 = Loads.Halfword((ctx.R0 + 12u));
                    // The payload length in halfwords: 4 covers R1, R2 and the 32-bit R3 at
                    // offsets 16–23.
                    ctx.R4 = 4u;
                    Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 16u), (ushort)ctx.R1);
                    // Zeroes header halfwords 0–10; R14 was set to 0 for this because LR is
                    // already saved.
                    Memory.Write16(ctx.R0, (ushort)ctx.R14);
                    Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R14);
                    Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R14);
                    Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R14);
                    Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R14);
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R14);
                    Memory.Write16((ctx.R0 + 18u), (ushort)ctx.R2);
                    Memory.Write32((ctx.R0 + 20u), ctx.R3);
                    // Trailer base is R0 + 4*2 = R0 + 8, so R4 + 16 = R0 + 24 sits right after the
                    // payload, and R4 + 18 = R0 + 26 gets 1.
                    ctx.R4 = (ctx.R0 + (ctx.R4 << 1));
                    Memory.Write16((ctx.R4 + 16u), (ushort)ctx.R12);
                    // R1 is replaced by 1 only after its value went into the record. The callee
                    // sees R0 = record, R1 = 1, R2 and R3 as passed, and R12 = header value.
                    ctx.R1 = 1u;
                    Memory.Write16((ctx.R4 + 18u), (ushort)ctx.R1);
                    Scheduler.Cycles += 22;
                    // LR is set to the post-call address, so the normal return and a resume at
                    // that address meet at the same epilogue. PushActiveCall and PopActiveCall
                    // bracket the call with that address.
                    ctx.R14 = 41824812u;
                    Recomp.PushActiveCall(41824812u);
                    FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    // If the call is unwinding and this frame is not the resume target, the method
                    // returns at once, leaving the pushed words on the emulated stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41824812u)) return;
                }
                // The epilogue block is shared by the normal path and the resume path.
                Scheduler.Cycles += 14;
                // R0 = R4 + 16, which is the trailer address record + 24 when R4 comes back from
                // the call unchanged.
                ctx.R0 = (ctx.R4 + 16u);
                uint tmp2 = ctx.R13;
                uint tmp3 = tmp2;
                // Pops R4 and LR from the two words pushed in the prologue; SP then rises by 8.
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp3);
                ctx.R14 = NTRModern.ARM7.Memory.Read32((tmp3 + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 2);
                ctx.R13 = tmp2 + 8u;
                uint tmp4 = ctx.R14;
                // The return cost depends on the target and on whether bit 0 selects Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0u);
                // A popped LR equal to the incoming one (ignoring bit 0) is an ordinary return;
                // any other value is handled as a computed jump.
                if ((tmp4 & ~1u) != (uint)localLR)
                {
                    // Unsigned range check: 41824730 is the entry plus 2, so targets from entry+2
                    // through entry+95 fall inside this function's own code and raise JumpError.
                    // Lower targets wrap to large values and pass.
                    if (((tmp4 & ~1u) - 41824730u) < 94u)
                        throw Recomp.JumpError("FUN_027E31D8", 41824820u, tmp4);
                    // tmp5 keeps the popped LR from before IndirectJump runs the target. TailJump
                    // then resolves the way back to the incoming return address.
                    uint tmp5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp4);
                    Recomp.TailJump(ctx, tmp5, localLR);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the T flag, as a BX-style
                // return does: an odd LR returns in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            /// <summary>
            /// Builds a count-10 record from R1–R3 and six stack arguments. On entry these are
            /// halfwords at SP+0, 4, 8, 12 and 16 and a word at SP+20. The payload spans offsets
            /// 16–35 and the trailer lands at 36 and 38.
            /// </summary>
            public static void FUN_027E323C(RecompContext ctx)
            {
                Recomp.NoteEntry(41824828u);
                uint localLR = (ctx.R14 & ~1u);

                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41824960u))
                {
                    Scheduler.Cycles += 428;
                    Recomp.NoteBlock(ctx, 41824828u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41824828u);
                    uint tmp0 = ctx.R13;
                    // Pushes R4–R10 and LR as eight words, 32 bytes below SP, which is why the
                    // caller's stack arguments are read from R13 + 32 onward.
                    uint tmp1 = (tmp0 - 32u);
                    Memory.Write32(tmp1, ctx.R4);
                    Memory.Write32((tmp1 + 4u), ctx.R5);
                    Memory.Write32((tmp1 + 8u), ctx.R6);
                    Memory.Write32((tmp1 + 12u), ctx.R7);
                    Memory.Write32((tmp1 + 16u), ctx.R8);
                    Memory.Write32((tmp1 + 20u), ctx.R9);
                    Memory.Write32((tmp1 + 24u), ctx.R10);
                    Memory.Write32((tmp1 + 28u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 8);
                    ctx.R13 = (tmp0 - 32u);
                    ctx.R4 = Loads.Word(41824972u);
                    ctx.R12 = 0u;
                    Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R4);
                    // Stack arguments one to five are read as halfwords from their 4-byte slots
                    // and the sixth as a full word, each into a register freed by the push.
                    ctx.R9 = Loads.Halfword((ctx.R13 + 32u));
                    ctx.R8 = Loads.Halfword((ctx.R13 + 36u));
                    ctx.R7 = Loads.Halfword((ctx.R13 + 40u));
                    ctx.R6 = Loads.Halfword((ctx.R13 + 44u));
                    ctx.R5 = Loads.Halfword((ctx.R13 + 48u));
                    ctx.R4 = Loads.Word((ctx.R13 + 52u));
                    // Count 10 halfwords: R1, R2, R3 and five stack halfwords fill offsets 16–30,
                    // and the stack word fills 32–35.
                    ctx.R10 = 10u;
                    Memory.Write16((ctx.R0 + 16u), (ushort)ctx.R1);
                    Memory.Write32((ctx.R0 + 32u), ctx.R4);
                    // The readback yields the low 16 bits of the loaded word. R14 serves as
                    // scratch because LR is already on the stack.
                    ctx.R14 = Loads.Halfword((ctx.R0 + 12u));
                    Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R10);
                    Memory.Write16(ctx.R0, (ushort)ctx.R12);
                    Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R12);
                    Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R12);
                    Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R12);
                    Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R12);
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R12);
                    Memory.Write16((ctx.R0 + 18u), (ushort)ctx.R2);
                    Memory.Write16((ctx.R0 + 20u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 22u), (ushort)ctx.R9);
                    Memory.Write16((ctx.R0 + 24u), (ushort)ctx.R8);
                    Memory.Write16((ctx.R0 + 26u), (ushort)ctx.R7);
                    Memory.Write16((ctx.R0 + 28u), (ushort)ctx.R6);
                    Memory.Write16((ctx.R0 + 30u), (ushort)ctx.R5);
                    // R0 + 10*2 = R0 + 20, so the trailer halfwords go to R0 + 36 and R0 + 38,
                    // just past the stack word.
                    ctx.R4 = (ctx.R0 + (ctx.R10 << 1));
                    Memory.Write16((ctx.R4 + 16u), (ushort)ctx.R14);
                    ctx.R1 = 1u;
                    Memory.Write16((ctx.R4 + 18u), (ushort)ctx.R1);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41824960u;
                    Recomp.PushActiveCall(41824960u);
                    FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41824960u)) return;
                }
                Scheduler.Cycles += 14;
                // R0 = record + 36 when R4 comes back from the call unchanged.
                ctx.R0 = (ctx.R4 + 16u);
                uint tmp2 = ctx.R13;
                uint tmp3 = tmp2;
                // Restores R4–R10 and LR from the 32-byte block before SP is raised by 32.
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp3);
                ctx.R5 = NTRModern.ARM7.Memory.Read32((tmp3 + 4u));
                ctx.R6 = NTRModern.ARM7.Memory.Read32((tmp3 + 8u));
                ctx.R7 = NTRModern.ARM7.Memory.Read32((tmp3 + 12u));
                ctx.R8 = NTRModern.ARM7.Memory.Read32((tmp3 + 16u));
                ctx.R9 = NTRModern.ARM7.Memory.Read32((tmp3 + 20u));
                ctx.R10 = NTRModern.ARM7.Memory.Read32((tmp3 + 24u));
                ctx.R14 = NTRModern.ARM7.Memory.Read32((tmp3 + 28u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 8);
                ctx.R13 = tmp2 + 32u;
                uint tmp4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0u);
                if ((tmp4 & ~1u) != (uint)localLR)
                {
                    // Targets from entry+2 through entry+143, this function's code range, raise
                    // JumpError.
                    if (((tmp4 & ~1u) - 41824830u) < 142u)
                        throw Recomp.JumpError("FUN_027E323C", 41824968u, tmp4);
                    uint tmp5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp4);
                    Recomp.TailJump(ctx, tmp5, localLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            /// <summary>
            /// Builds a count-1 record whose header value is the constant 260. R1 is the single
            /// payload halfword at 16; the trailer is at 18 (the 260 readback) and 20 (1).
            /// </summary>
            public static void FUN_027E32D0(RecompContext ctx)
            {
                Recomp.NoteEntry(41824976u);
                uint localLR = (ctx.R14 & ~1u);

                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825048u))
                {
                    Scheduler.Cycles += 242;
                    Recomp.NoteBlock(ctx, 41824976u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41824976u);
                    uint tmp0 = ctx.R13;
                    uint tmp1 = (tmp0 - 8u);
                    Memory.Write32(tmp1, ctx.R4);
                    Memory.Write32((tmp1 + 4u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 2);
                    ctx.R13 = (tmp0 - 8u);
                    ctx.R2 = 260u;
                    Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R2);
                    ctx.R4 = 0u;
                    ctx.R3 = 1u;
                    // 260 fits in 16 bits, so the readback gives 260 again, and R2 carries it to
                    // the trailer.
                    ctx.R2 = Loads.Halfword((ctx.R0 + 12u));
                    Memory.Write16(ctx.R0, (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R4);
                    // R3 = 1 serves both as the count at 14 and as the trailer's second halfword.
                    Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 16u), (ushort)ctx.R1);
                    // R0 + 1*2 puts the trailer at R0 + 18 and R0 + 20, immediately after the
                    // single payload halfword.
                    ctx.R4 = (ctx.R0 + (ctx.R3 << 1));
                    Memory.Write16((ctx.R4 + 16u), (ushort)ctx.R2);
                    Memory.Write16((ctx.R4 + 18u), (ushort)ctx.R3);
                    Scheduler.Cycles += 22;
                    // R1 is not reset here, unlike in the first two routines, so the callee gets
                    // R1 as passed, R2 = 260 and R3 = 1.
                    ctx.R14 = 41825048u;
                    Recomp.PushActiveCall(41825048u);
                    FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825048u)) return;
                }
                Scheduler.Cycles += 14;
                // R0 = record + 18 when R4 comes back from the call unchanged.
                ctx.R0 = (ctx.R4 + 16u);
                uint tmp2 = ctx.R13;
                uint tmp3 = tmp2;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp3);
                ctx.R14 = NTRModern.ARM7.Memory.Read32((tmp3 + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 2);
                ctx.R13 = tmp2 + 8u;
                uint tmp4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0u);
                if ((tmp4 & ~1u) != (uint)localLR)
                {
                    // Targets from entry+2 through entry+83 fall inside this function and raise
                    // JumpError.
                    if (((tmp4 & ~1u) - 41824978u) < 82u)
                        throw Recomp.JumpError("FUN_027E32D0", 41825056u, tmp4);
                    uint tmp5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp4);
                    Recomp.TailJump(ctx, tmp5, localLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            /// <summary>
            /// Builds a header-only record with value 512 and count 72. The 72-halfword payload at
            /// offsets 16–159 is not written here, so whatever is there is kept. The trailer goes
            /// at 160 and 162.
            /// </summary>
            public static void FUN_027E3324(RecompContext ctx)
            {
                Recomp.NoteEntry(41825060u);
                uint localLR = (ctx.R14 & ~1u);

                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825132u))
                {
                    Scheduler.Cycles += 228;
                    Recomp.NoteBlock(ctx, 41825060u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825060u);
                    uint tmp0 = ctx.R13;
                    uint tmp1 = (tmp0 - 8u);
                    Memory.Write32(tmp1, ctx.R4);
                    Memory.Write32((tmp1 + 4u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 2);
                    ctx.R13 = (tmp0 - 8u);
                    ctx.R1 = 512u;
                    Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R1);
                    ctx.R3 = 0u;
                    ctx.R2 = 72u;
                    // 512 fits in 16 bits, so R1 reads back 512 for the trailer.
                    ctx.R1 = Loads.Halfword((ctx.R0 + 12u));
                    Memory.Write16(ctx.R0, (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R2);
                    // R0 + 72*2 = R0 + 144, so the trailer halfwords land at R0 + 160 and R0 +
                    // 162.
                    ctx.R4 = (ctx.R0 + (ctx.R2 << 1));
                    Memory.Write16((ctx.R4 + 16u), (ushort)ctx.R1);
                    // R1 = 1 for the call, as in the first two routines.
                    ctx.R1 = 1u;
                    Memory.Write16((ctx.R4 + 18u), (ushort)ctx.R1);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41825132u;
                    Recomp.PushActiveCall(41825132u);
                    FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825132u)) return;
                }
                Scheduler.Cycles += 14;
                // R0 = record + 160 when R4 comes back from the call unchanged.
                ctx.R0 = (ctx.R4 + 16u);
                uint tmp2 = ctx.R13;
                uint tmp3 = tmp2;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp3);
                ctx.R14 = NTRModern.ARM7.Memory.Read32((tmp3 + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 2);
                ctx.R13 = tmp2 + 8u;
                uint tmp4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0u);
                if ((tmp4 & ~1u) != (uint)localLR)
                {
                    // Targets from entry+2 through entry+83 raise JumpError.
                    if (((tmp4 & ~1u) - 41825062u) < 82u)
                        throw Recomp.JumpError("FUN_027E3324", 41825140u, tmp4);
                    uint tmp5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp4);
                    Recomp.TailJump(ctx, tmp5, localLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            /// <summary>
            /// Same layout as FUN_027E32D0 (count 1, R1 as payload, trailer at 18 and 20), except
            /// that the header value is the low 16 bits of a word read from a fixed address rather
            /// than a constant.
            /// </summary>
            public static void FUN_027E3378(RecompContext ctx)
            {
                Recomp.NoteEntry(41825144u);
                uint localLR = (ctx.R14 & ~1u);

                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825216u))
                {
                    Scheduler.Cycles += 244;
                    Recomp.NoteBlock(ctx, 41825144u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825144u);
                    uint tmp0 = ctx.R13;
                    uint tmp1 = (tmp0 - 8u);
                    Memory.Write32(tmp1, ctx.R4);
                    Memory.Write32((tmp1 + 4u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 2);
                    ctx.R13 = (tmp0 - 8u);
                    ctx.R2 = Loads.Word(41825228u);
                    ctx.R4 = 0u;
                    Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R2);
                    ctx.R3 = 1u;
                    // The readback gives the truncated halfword that the trailer repeats.
                    ctx.R2 = Loads.Halfword((ctx.R0 + 12u));
                    Memory.Write16(ctx.R0, (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 16u), (ushort)ctx.R1);
                    ctx.R4 = (ctx.R0 + (ctx.R3 << 1));
                    // The trailer at R0 + 18 and R0 + 20 copies the header value and then 1,
                    // reusing R3 = 1.
                    Memory.Write16((ctx.R4 + 16u), (ushort)ctx.R2);
                    Memory.Write16((ctx.R4 + 18u), (ushort)ctx.R3);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41825216u;
                    Recomp.PushActiveCall(41825216u);
                    FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    // On unwinding, this frame returns at once unless the resume targets its
                    // post-call address.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825216u)) return;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = (ctx.R4 + 16u);
                uint tmp2 = ctx.R13;
                uint tmp3 = tmp2;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp3);
                ctx.R14 = NTRModern.ARM7.Memory.Read32((tmp3 + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 2);
                ctx.R13 = tmp2 + 8u;
                uint tmp4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0u);
                if ((tmp4 & ~1u) != (uint)localLR)
                {
                    if (((tmp4 & ~1u) - 41825146u) < 82u)
                        throw Recomp.JumpError("FUN_027E3378", 41825224u, tmp4);
                    uint tmp5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp4);
                    Recomp.TailJump(ctx, tmp5, localLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
            /// <summary>
            /// Same shape as FUN_027E3378; only the fixed address of the header word and the
            /// function's own addresses differ.
            /// </summary>
            public static void FUN_027E33D0(RecompContext ctx)
            {
                Recomp.NoteEntry(41825232u);
                uint localLR = (ctx.R14 & ~1u);

                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41825304u))
                {
                    Scheduler.Cycles += 244;
                    Recomp.NoteBlock(ctx, 41825232u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41825232u);
                    uint tmp0 = ctx.R13;
                    uint tmp1 = (tmp0 - 8u);
                    Memory.Write32(tmp1, ctx.R4);
                    Memory.Write32((tmp1 + 4u), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1, 2);
                    ctx.R13 = (tmp0 - 8u);
                    // The word's low 16 bits land at offset 12 and, through the readback, in the
                    // trailer.
                    ctx.R2 = Loads.Word(41825316u);
                    ctx.R4 = 0u;
                    Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R2);
                    ctx.R3 = 1u;
                    ctx.R2 = Loads.Halfword((ctx.R0 + 12u));
                    Memory.Write16(ctx.R0, (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 4u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 6u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 10u), (ushort)ctx.R4);
                    Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R3);
                    Memory.Write16((ctx.R0 + 16u), (ushort)ctx.R1);
                    ctx.R4 = (ctx.R0 + (ctx.R3 << 1));
                    Memory.Write16((ctx.R4 + 16u), (ushort)ctx.R2);
                    Memory.Write16((ctx.R4 + 18u), (ushort)ctx.R3);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41825304u;
                    Recomp.PushActiveCall(41825304u);
                    FUN_027E11A0(ctx);
                    Recomp.PopActiveCall();
                    // On unwinding, this frame returns at once unless the resume targets its
                    // post-call address.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41825304u)) return;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = (ctx.R4 + 16u);
                uint tmp2 = ctx.R13;
                uint tmp3 = tmp2;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp3);
                ctx.R14 = NTRModern.ARM7.Memory.Read32((tmp3 + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp3, 2);
                ctx.R13 = tmp2 + 8u;
                uint tmp4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp4, (tmp4 & 1u) != 0u);
                if ((tmp4 & ~1u) != (uint)localLR)
                {
                    // Targets from entry+2 through entry+83 raise JumpError.
                    if (((tmp4 & ~1u) - 41825234u) < 82u)
                        throw Recomp.JumpError("FUN_027E33D0", 41825312u, tmp4);
                    uint tmp5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp4);
                    Recomp.TailJump(ctx, tmp5, localLR);
                }
                // Sets the T flag from bit 0 of the return address before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            }
        }
    }
}

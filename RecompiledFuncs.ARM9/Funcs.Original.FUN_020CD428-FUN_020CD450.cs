/*
 * Two routines that model ARM9 code on a shared RecompContext register file, charge emulated
 * cycles to Scheduler.Cycles and let due events run at entry. The first sets one bit in a word
 * bitmap and returns whether it was already set. The second calls through a function pointer
 * reached from its object argument, then passes three fields of that object and a state test to
 * FUN_0202B0BC. Both save R4 and LR on the emulated stack and return through the popped address.
 */
using static LibRecomp.ARM9.CPUTiming;
using LibRecomp;
using LibRecomp.ARM9;
using ldr = LibRecomp.ARM9.Loads;
using mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to point at a structure whose bitmap words begin 4 bytes in, and R1 to
            /// hold a bit index; leaves the bit set and returns its old value, 1 or 0, in R0.
            /// </summary>
            public static void FUN_020CD428(RecompContext ctx) {
            Recomp.NoteEntry(0x020cd428);
            uint returnAddress = ctx.R14 & (~0x1u);
            // A pending resume at 0x020cd444 skips the prologue and the bit test, running the
            // store and return on the frame and registers already in place.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020cd444)) goto resume_020cd444;
            Scheduler.Cycles += (1 + FetchCycles(0x020cd420, 12, true) + FetchCycles(0x020cd440, 1, true));
            Recomp.NoteBlock(ctx, 0x020cd428);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020cd428u); }
            uint stackTop = ctx.R13;
            uint frame = stackTop - 0x8;
            mem.Write32(frame + 0x0, ctx.R4);
            mem.Write32(frame + 0x4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 2, true);
            ctx.R13 = stackTop - 0x8;
            ctx.R4 = ctx.R1;
            ctx.R2 = 0x1f;
            ctx.R4 = ctx.R4 & ctx.R2;
            ctx.R2 = 0x1;
            // Arithmetic shift: index 37 gives word 1, and with R4 = 37 & 31 = 5 the mask is 1 <<
            // 5 = 0x20, so the word read is at R0 + 4 + 4; a negative index gives a negative word
            // number.
            uint wordIndex = (uint)((int)(ctx.R1) >> 5);
            // Carry takes bit 4 of the index, the last bit shifted out by a shift of 5.
            ctx.C = (ctx.R1 & 0x10u) != 0u;
            ctx.R1 = wordIndex;
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R4 & 0xffu);
            ctx.R0 = ctx.R0 + 0x4;
            ctx.R4 = ctx.R1 << 2;
            ctx.R1 = ldr.Word(ctx.R0 + ctx.R4);
            ctx.R3 = 0x1;
            uint test = ctx.R1 & ctx.R2;
            ctx.Z = test == 0u;
            // R3 starts at 1 and is cleared only when the masked bit was clear.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020cd444, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020cd440, 1, true);
                ctx.R3 = 0x0;
            }
resume_020cd444: ;
            Scheduler.Cycles += (1 + FetchCycles(0x020cd440, 5, true));
            // The word is read again, so the path entered through the resume label needs only R0,
            // R2, R3 and R4.
            ctx.R1 = ldr.Word(ctx.R0 + ctx.R4);
            ctx.R1 = ctx.R1 | ctx.R2;
            mem.Write32(ctx.R0 + ctx.R4, ctx.R1);
            uint addend = ctx.R3;
            uint zero = 0x0;
            // Adding zero sets N and Z from the old bit value and leaves C and V clear.
            uint result = addend + zero;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < addend;
            ctx.V = (int)((addend ^ result) & (zero ^ result)) < 0;
            ctx.R0 = result;
            uint popBase = ctx.R13;
            ctx.R4 = mem.Read32(popBase + 0x0);
            uint delayslot_020cd44c = mem.Read32(popBase + 0x4);
            Scheduler.Cycles -= SequentialSaving(popBase, 2, false);
            ctx.R13 = popBase + 0x8;
            Scheduler.Cycles += JumpCycles(delayslot_020cd44c, (delayslot_020cd44c & 1u) != 0u);
            // A popped address equal to the caller's return address is a plain return; any other
            // is treated as a jump.
            if ((delayslot_020cd44c & (~0x1u)) != returnAddress) {
                if ((delayslot_020cd44c & (~0x1u)) == 0x020cd444) goto resume_020cd444;
                // Targets inside this routine other than the resume label cannot be entered and
                // raise a jump error.
                if (((delayslot_020cd44c & (~0x1u)) - 0x020cd42a) < 0x24u) { throw Recomp.JumpError("FUN_020CD428", 0x020cd44c, delayslot_020cd44c); }
                uint pending_lr = ctx.R14;
                Recomp.IndirectJump(ctx, delayslot_020cd44c);
                Recomp.TailJump(ctx, pending_lr, returnAddress);  // tail call
            }
            // Sets or clears the CPSR T bit from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((ctx.R14 & 1u) << 5), 0xFFu);
            }
            
            /// <summary>
            /// Takes an object address in R0 and keeps it in R4 across both calls; R0 returns
            /// whatever FUN_0202B0BC leaves there.
            /// </summary>
            public static void FUN_020CD450(RecompContext ctx) {
            Recomp.NoteEntry(0x020cd450);
            uint returnAddress = ctx.R14 & (~0x1u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020cd45c)) goto resume_020cd45c;
                if (Recomp.TakePendingResume(0x020cd46a)) goto resume_020cd46a;
                if (Recomp.TakePendingResume(0x020cd478)) goto resume_020cd478;
            }
            Scheduler.Cycles += FetchCycles(0x020cd440, 6, true);
            Recomp.NoteBlock(ctx, 0x020cd450);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020cd450u); }
            uint stackTop = ctx.R13;
            uint frame = stackTop - 0x8;
            mem.Write32(frame + 0x0, ctx.R4);
            mem.Write32(frame + 0x4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 2, true);
            ctx.R13 = stackTop - 0x8;
            ctx.R4 = ctx.R0;
            uint baseAddress = ctx.R0;
            uint offset = 0x5c;
            uint sum = baseAddress + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < baseAddress;
            ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
            ctx.R0 = sum;
            // Loads the pointer stored at object + 0x5c, then the function pointer 0xc bytes into
            // what it points to; the call gets object + 0x5c in R0.
            ctx.R2 = ldr.Word(ctx.R0);
            ctx.R2 = ldr.Word(ctx.R2 + 0xc);
            uint target = ctx.R2;
            ctx.R14 = 0x020cd45d;
            Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u);
            ctx.R14 = 0x020cd45d;
            Recomp.LookupFunc(target).Invoke(ctx);
            // If an unwind is in progress and this point is not its target, the routine leaves at
            // once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd45c)) return;
resume_020cd45c: ;
            Scheduler.Cycles += (FetchCycles(0x020cd440, 2, true) + FetchCycles(0x020cd460, 4, true));
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x90;
            ctx.R0 = ldr.Word(ctx.R0);
            ctx.R3 = 0x1;
            // R3 becomes 1 only when the word at object + 0x90 equals 3; a value of 2 gives 0.
            uint difference = ctx.R0 - 0x3;
            ctx.Z = difference == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020cd46a, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020cd460, 1, true);
                ctx.R3 = 0x0;
            }
resume_020cd46a: ;
            Scheduler.Cycles += (FetchCycles(0x020cd460, 7, true));
            ctx.R0 = ctx.R4;
            // Arguments for FUN_0202B0BC: R0 = object + 0x18, R1 = word at object + 0x78, R2 =
            // word at object + 0x8c, R3 = the flag above.
            ctx.R1 = ldr.Word(ctx.R4 + 0x78);
            ctx.R4 = ctx.R4 + 0x8c;
            ctx.R2 = ldr.Word(ctx.R4);
            uint objectAddress = ctx.R0;
            uint fieldOffset = 0x18;
            uint fieldAddress = objectAddress + fieldOffset;
            ctx.N = (int)fieldAddress < 0;
            ctx.Z = fieldAddress == 0u;
            ctx.C = fieldAddress < objectAddress;
            ctx.V = (int)((objectAddress ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
            ctx.R0 = fieldAddress;
            Scheduler.Cycles += JumpCycles(0x0202b0bc, true);
            ctx.R14 = 0x020cd479;
            // Brackets the direct call so an unwind can find return point 0x020cd478.
            Recomp.PushActiveCall(0x020cd478);
            global::RecompiledFuncs.ARM9.Funcs.FUN_0202B0BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cd478)) return;
resume_020cd478: ;
            Scheduler.Cycles += (1 + FetchCycles(0x020cd460, 1, true));
            uint popBase = ctx.R13;
            ctx.R4 = mem.Read32(popBase + 0x0);
            uint delayslot_020cd478 = mem.Read32(popBase + 0x4);
            Scheduler.Cycles -= SequentialSaving(popBase, 2, false);
            ctx.R13 = popBase + 0x8;
            Scheduler.Cycles += JumpCycles(delayslot_020cd478, (delayslot_020cd478 & 1u) != 0u);
            if ((delayslot_020cd478 & (~0x1u)) != returnAddress) {
                // Popped addresses matching this routine's own resume labels jump back into it.
                switch (delayslot_020cd478 & (~0x1u)) {
                    case 0x020cd45c: goto resume_020cd45c;
                    case 0x020cd46a: goto resume_020cd46a;
                }
                if (((delayslot_020cd478 & (~0x1u)) - 0x020cd452) < 0x28u) { throw Recomp.JumpError("FUN_020CD450", 0x020cd478, delayslot_020cd478); }
                uint pending_lr = ctx.R14;
                Recomp.IndirectJump(ctx, delayslot_020cd478);
                Recomp.TailJump(ctx, pending_lr, returnAddress);  // tail call
            }
            // The T bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((delayslot_020cd478 & 1u) << 5), 0xFFu);
            }
        }
    }
}

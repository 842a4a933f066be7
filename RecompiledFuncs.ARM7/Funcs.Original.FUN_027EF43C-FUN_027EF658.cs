/*
 * Runs small ARM7 routines against a shared register context, each reading a base pointer and
 * copying values from it into a record addressed by R1. Each routine charges a fixed cycle cost
 * and lets the scheduler service due events. It then follows a word stored just past its own code
 * to a pointer, dereferences that pointer, and copies one or more halfwords at offsets from 0x32A
 * to 0x3C2 past the result into R1+6 onward. It also writes a small code at R1+2, which is one
 * more than the number of halfwords stored: 2 for one, 3 for two, 0x11 for sixteen. Each routine
 * leaves 0 in R0. On exit it adds the return jump's cost, sends a changed return address through
 * the indirect-jump path, and sets the CPSR Thumb bit from bit 0 of R14.
 */
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Copies the halfword at base+0x32A into R1+6 and marks R1+2 with 2. R1 must point to a
        /// writable record of at least 8 bytes, and R1 itself is left unchanged.
        /// </summary>
        public static void FUN_027EF43C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF43C);
            // Holds the return address with its Thumb bit cleared. It is captured before any work,
            // so the exit path can tell whether R14 still names the same place when the routine
            // ends.
            uint entryTarget = ctx.R14 & ~1u;
            // Charges the routine's whole fixed cost up front. The return jump's cost is added
            // separately at exit.
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF43C);
            // Once the running cycle count reaches the next scheduled event, pending events are
            // serviced before any memory is touched, with this block's address passed along.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF43C);
            // Reads the word stored just past the routine's code and treats it as the address of a
            // pointer, which is dereferenced below to get the base object.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF460u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            // R2 is reused: the value 2 has already been stored, so R2 now takes the base pointer.
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            // R0 becomes the routine's result, 0, as soon as the pointer address is no longer
            // needed.
            ctx.R0 = 0x0;
            // The offset is applied as 0x300 plus 0x2A, so the halfword read is at base+0x32A.
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x2a);
            // Only the low 16 bits are stored, so the zero-extended halfword goes in unchanged.
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d682 = ctx.R14;
            // The return costs extra cycles computed from the target, with bit 0 telling
            // JumpCycles whether the target is Thumb code.
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d682, (entryLr_0223d682 & 1) != 0);
            // R14 is read again here rather than reusing entryTarget. Only when the two differ
            // does control leave through the dispatcher instead of a plain return.
            if ((entryLr_0223d682 & ~1u) != entryTarget) {
                // One unsigned subtraction checks both bounds, because addresses below 0x027EF43E
                // wrap to huge values. For example, 0x027EF450 - 0x027EF43E = 0x12 < 0x22, a
                // target inside this routine's own body, which raises JumpError. The address
                // 0x027EF460 gives 0x22 and passes.
                if ((entryLr_0223d682 & ~1u) - 0X027EF43Eu < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF43C", 0X027EF45Cu, entryLr_0223d682);
                // The current R14 is kept before IndirectJump runs the target, and TailJump then
                // receives it along with the address captured at entry.
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d682);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            // Mirrors an interworking return: bit 5 of CPSR, the Thumb state bit, is cleared and
            // then set again from bit 0 of R14. An odd return address such as 0x1235 therefore
            // resumes in Thumb state, and an even one such as 0x1234 in ARM state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Stores 3 at R1+2 and two halfwords: base+0x32C goes to R1+6 and base+0x3BE goes to R1+8.
        /// Its fixed cost of 0x68 cycles is higher than the 0x46 of its one-value neighbours.
        /// </summary>
        public static void FUN_027EF464(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF464);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x68L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF464);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF464);
            // The pointer address stays in R3 rather than R0, because R0 is reused as scratch and
            // the pointer is dereferenced a second time below.
            ctx.R3 = LibRecomp.ARM7.Loads.Word(0X027EF498u);
            ctx.R0 = 0x3;
            // Here R0 carries the 3 to be stored and is reset to 0 afterward to serve as the
            // result.
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R0);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R3);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x2c);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            // The base pointer is loaded afresh instead of being kept, since R2 was overwritten by
            // the first halfword.
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R3);
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0xbe);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x8u, (ushort)ctx.R2);
            uint entryLr_0223d6c2 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d6c2, (entryLr_0223d6c2 & 1) != 0);
            if ((entryLr_0223d6c2 & ~1u) != entryTarget) {
                // The rejected in-body range here is 0x32 bytes, from 0x027EF466 up to 0x027EF497,
                // matching this routine's longer body.
                if ((entryLr_0223d6c2 & ~1u) - 0X027EF466u < 0x32u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF464", 0X027EF494u, entryLr_0223d6c2);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d6c2);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Has the same shape as the routine at 0x027EF43C, but the copied halfword comes from
        /// base+0x32E.
        /// </summary>
        public static void FUN_027EF49C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF49C);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF49C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF49C);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF4C0u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x2e);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d6f6 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d6f6, (entryLr_0223d6f6 & 1) != 0);
            if ((entryLr_0223d6f6 & ~1u) != entryTarget) {
                // Targets from 0x027EF49E through 0x027EF4BF are rejected as landing inside this
                // routine.
                if ((entryLr_0223d6f6 & ~1u) - 0X027EF49Eu < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF49C", 0X027EF4BCu, entryLr_0223d6f6);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d6f6);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies the halfword at base+0x330 to R1+6 after marking R1+2 with 2.
        /// </summary>
        public static void FUN_027EF4C4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF4C4);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF4C4);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF4C4);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF4E8u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x30);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d72a = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d72a, (entryLr_0223d72a & 1) != 0);
            if ((entryLr_0223d72a & ~1u) != entryTarget) {
                if ((entryLr_0223d72a & ~1u) - 0X027EF4C6u < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF4C4", 0X027EF4E4u, entryLr_0223d72a);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d72a);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies the halfword at base+0x334. Offset 0x332 is read by the routine at 0x027EF658
        /// instead.
        /// </summary>
        public static void FUN_027EF4EC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF4EC);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF4EC);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF4EC);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF510u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x34);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d75e = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d75e, (entryLr_0223d75e & 1) != 0);
            if ((entryLr_0223d75e & ~1u) != entryTarget) {
                if ((entryLr_0223d75e & ~1u) - 0X027EF4EEu < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF4EC", 0X027EF50Cu, entryLr_0223d75e);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d75e);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies the halfword at base+0x336 into R1+6, with the same entry, event and exit
        /// handling as its neighbours.
        /// </summary>
        public static void FUN_027EF514(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF514);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF514);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF514);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF538u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x36);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d792 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d792, (entryLr_0223d792 & 1) != 0);
            if ((entryLr_0223d792 & ~1u) != entryTarget) {
                if ((entryLr_0223d792 & ~1u) - 0X027EF516u < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF514", 0X027EF534u, entryLr_0223d792);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d792);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Reports bit 0 of the halfword at base+0x33A as 0 or 1 in R1+6. The routines at
        /// 0x027EF56C and 0x027EF628 read bits 1 and 2 of the same halfword. These three cost 0x4E
        /// cycles instead of 0x46.
        /// </summary>
        public static void FUN_027EF53C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF53C);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x4EL;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF53C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF53C);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF568u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x3a);
            // Shifting left by 31 and then right by 31 keeps only bit 0, since R2 is unsigned and
            // the right shift is logical. For a halfword of 0x0006 the stored result is 0.
            ctx.R2 = ctx.R2 << 31;
            ctx.R2 = ctx.R2 >> 31;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d5b0 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d5b0, (entryLr_0223d5b0 & 1) != 0);
            if ((entryLr_0223d5b0 & ~1u) != entryTarget) {
                // Here the rejected in-body range is 0x027EF53E through 0x027EF567.
                if ((entryLr_0223d5b0 & ~1u) - 0X027EF53Eu < 0x2Au) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF53C", 0X027EF564u, entryLr_0223d5b0);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d5b0);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Reports bit 1 of the halfword at base+0x33A in R1+6, with the same cost and exit as the
        /// bit 0 routine.
        /// </summary>
        public static void FUN_027EF56C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF56C);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x4EL;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF56C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF56C);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF598u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x3a);
            // Shifting left by 30 moves bit 1 to the top, and shifting right by 31 brings it down
            // alone. For 0x0006 the stored value is 1.
            ctx.R2 = ctx.R2 << 30;
            ctx.R2 = ctx.R2 >> 31;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d5e4 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d5e4, (entryLr_0223d5e4 & 1) != 0);
            if ((entryLr_0223d5e4 & ~1u) != entryTarget) {
                if ((entryLr_0223d5e4 & ~1u) - 0X027EF56Eu < 0x2Au) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF56C", 0X027EF594u, entryLr_0223d5e4);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d5e4);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies the halfword at base+0x3C2, well past the span from 0x32A to 0x33C read by most
        /// neighbours.
        /// </summary>
        public static void FUN_027EF59C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF59C);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF59C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF59C);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF5C0u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0xc2);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d5fe = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d5fe, (entryLr_0223d5fe & 1) != 0);
            if ((entryLr_0223d5fe & ~1u) != entryTarget) {
                if ((entryLr_0223d5fe & ~1u) - 0X027EF59Eu < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF59C", 0X027EF5BCu, entryLr_0223d5fe);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d5fe);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies the halfword at base+0x33C into R1+6.
        /// </summary>
        public static void FUN_027EF5C4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF5C4);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF5C4);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF5C4);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF5E8u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x3c);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d62a = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d62a, (entryLr_0223d62a & 1) != 0);
            if ((entryLr_0223d62a & ~1u) != entryTarget) {
                if ((entryLr_0223d62a & ~1u) - 0X027EF5C6u < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF5C4", 0X027EF5E4u, entryLr_0223d62a);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d62a);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Stores 0x11 at R1+2 and copies sixteen consecutive halfwords, 32 bytes in all, from
        /// base+0x384 to R1+6 onward. R1 is consumed as the loop counter, so the record pointer
        /// survives only in R3, and on a normal return R1 holds 16.
        /// </summary>
        public static void FUN_027EF5EC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF5EC);
            uint entryTarget = ctx.R14 & ~1u;
            // When a pending resume for the loop head at 0x027EF608 is taken, the setup block is
            // skipped and the loop continues with whatever R1, R2 and R3 the context already
            // holds. Otherwise the setup runs first.
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0X027EF608u)) {
                NTRModern.ARM7.Scheduler.Cycles += 0x2EL;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF5EC);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF5EC);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF624u);
                ctx.R2 = 0x11;
                NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // R3 starts at the first destination, R1+6, before R1 is overwritten with the
                // counter.
                ctx.R3 = ctx.R1 + 0x6u;
                // R2 starts at the first source halfword, base+0x384.
                ctx.R2 = ctx.R0 + 0x384;
                ctx.R1 = 0x0;
            }
            while (true) {
                NTRModern.ARM7.Scheduler.Cycles += 0x24L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF608);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF608);
                // Both pointers are advanced before use and then accessed at minus 2. The first
                // pass reads base+0x384 and writes R1+6, and the sixteenth pass reads base+0x3A2
                // and writes R1+0x24.
                ctx.R2 = ctx.R2 + 0x2u;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0XFFFFFFFEu);
                ctx.R1 = ctx.R1 + 0x1u;
                {
                    // Sets the flags as a compare of the counter with 16. C is set once R1 reaches
                    // 16, so the body runs for R1 = 1 through 16 and stops after the sixteenth
                    // copy. A resumed loop whose R1 is already 16 or more stops after one more
                    // copy.
                    uint lhs = ctx.R1;
                    uint rhs = 0x10u;
                    uint res = (lhs - rhs);
                    ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                }
                ctx.R3 = ctx.R3 + 0x2;
                NTRModern.ARM7.Memory.Write16(ctx.R3 + 0XFFFFFFFEu, (ushort)ctx.R0);
                // Each taken backward branch costs 0x16 extra cycles, while falling out of the
                // loop costs 0x8.
                if (!ctx.C) {
                    NTRModern.ARM7.Scheduler.Cycles += 0x16L;
                    continue;
                }
                NTRModern.ARM7.Scheduler.Cycles += 0x8L;
                ctx.R0 = 0x0;
                uint entryLr_0223d640 = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d640, (entryLr_0223d640 & 1) != 0);
                if ((entryLr_0223d640 & ~1u) != entryTarget) {
                    // A return address equal to the loop head re-enters the loop instead of being
                    // dispatched, before the range check below would reject it.
                    if ((entryLr_0223d640 & ~1u) == 0X027EF608u) continue;
                    // The rejected in-body range here is 0x027EF5EE through 0x027EF623.
                    if ((entryLr_0223d640 & ~1u) - 0X027EF5EEu < 0x36u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF5EC", 0X027EF620u, entryLr_0223d640);
                    uint savedReturn = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d640);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Reports bit 2 of the halfword at base+0x33A in R1+6.
        /// </summary>
        public static void FUN_027EF628(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF628);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x4EL;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF628);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF628);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF654u);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x3a);
            // Shifting left by 29 and then right by 31 isolates bit 2. For 0x0006 the stored value
            // is 1, and for 0x0003 it is 0.
            ctx.R2 = ctx.R2 << 29;
            ctx.R2 = ctx.R2 >> 31;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d66e = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d66e, (entryLr_0223d66e & 1) != 0);
            if ((entryLr_0223d66e & ~1u) != entryTarget) {
                if ((entryLr_0223d66e & ~1u) - 0X027EF62Au < 0x2Au) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF628", 0X027EF650u, entryLr_0223d66e);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d66e);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies the halfword at base+0x332 into R1+6, an offset between those of the routines at
        /// 0x027EF4C4 and 0x027EF4EC.
        /// </summary>
        public static void FUN_027EF658(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EF658);
            uint entryTarget = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 0x46L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EF658);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EF658);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0X027EF67Cu);
            ctx.R2 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 = 0x0;
            ctx.R2 = ctx.R2 + 0x300;
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 0x32);
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
            uint entryLr_0223d692 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(entryLr_0223d692, (entryLr_0223d692 & 1) != 0);
            if ((entryLr_0223d692 & ~1u) != entryTarget) {
                // Targets from 0x027EF65A through 0x027EF67B are rejected as inside this routine.
                // The word read at 0x027EF67C sits just past that range.
                if ((entryLr_0223d692 & ~1u) - 0X027EF65Au < 0x22u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EF658", 0X027EF678u, entryLr_0223d692);
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, entryLr_0223d692);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}

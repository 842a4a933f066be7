/*
 * FUN_03804850 returns 0 at once when the halfword reached through the pointer at 0x038048F8
 * equals the literal at 0x038048FC, or when bit 1 of the byte at offset 5 of that structure is
 * set. Otherwise it returns R5, which is 1 unless the checks reach L_038048CC. On the main path,
 * FUN_03804908 saves two bit fields into sp+0 and sp+4 and overwrites them. Several halfwords and
 * words are then compared, and the saved values are passed to FUN_03804938 and FUN_0380494C before
 * FUN_038049AC runs. When FUN_03804960 returns 0, the method calls FUN_037FE74C with the word at
 * sp+12 instead and skips all of this.
 */
using LibRecomp;
using NTRModern.ARM7;
using Loads = LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_03804850(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x03804850u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped target against it to tell a normal return from a jump elsewhere.
            uint la20c = ctx.R14 & ~1u;
            // When a resume is pending, entry skips the prologue and jumps to the block or
            // call-return point whose address Recomp names. Each address listed here is a label
            // below.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804860u)) goto L_03804860;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804864u)) goto L_03804864;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804870u)) goto L_03804870;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380487Au)) goto L_0380487A;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804884u)) goto L_03804884;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804886u)) goto L_03804886;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380488Cu)) goto L_0380488C;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048A4u)) goto L_038048A4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048B4u)) goto L_038048B4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048CCu)) goto L_038048CC;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048D8u)) goto L_038048D8;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048DEu)) goto L_038048DE;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048E4u)) goto L_038048E4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048EEu)) goto L_038048EE;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x038048F0u)) goto L_038048F0;
            }
            // Each block adds its cycle cost first and lets the scheduler run due events before
            // any register or memory work.
            Scheduler.Cycles += 0x16L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804850u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804850u);
            // Prologue: push R3, R4, R5 and LR as four words below SP, lowest address first.
            // SequentialSaving then takes back the cycles saved by the burst.
            uint la210 = ctx.R13;
            uint la214 = la210 - 0x10u;
            Memory.Write32(la214, ctx.R3);
            Memory.Write32(la214 + 4u, ctx.R4);
            Memory.Write32(la214 + 8u, ctx.R5);
            Memory.Write32(la214 + 12u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(la214, 4);
            ctx.R13 = la210 - 0x10u;
            // Reserve 16 more bytes: sp+0 and sp+4 receive the fields saved by FUN_03804908, sp+8
            // is passed in R1 to FUN_03804960 and FUN_038049AC, and sp+12 is read as the argument
            // for FUN_037FE74C.
            ctx.R13 -= 0x10u;
            ctx.R4 = Loads.Word((uint)(0x038048F8u));
            ctx.R0 = Loads.Word(0x038048FCu);
            ctx.R1 = Loads.Halfword(ctx.R4);
            // R5 is the result on the full path; it stays 1 unless L_038048CC clears it.
            ctx.R5 = 0x1u;
            uint la234 = ctx.R1;
            uint la238 = ctx.R0;
            // CMP R1, R0 with flags derived as ARM does: Z on equality, C when no borrow occurs, V
            // on signed overflow. Only Z is tested here.
            uint la23c = la234 - la238;
            ctx.Z = (la23c == 0x00000000u);
            ctx.C = (la234 >= la238);
            ctx.V = ((int)((la234 ^ la238) & (la234 ^ la23c)) < 0);
            // Not equal continues with the flag checks; equal falls into L_03804860 and returns 0.
            if (!ctx.Z) { Scheduler.Cycles += 0x4L; goto L_03804864; }
L_03804860:
            Scheduler.Cycles += 0x4L;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x03804860u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x03804860u);
            // Result 0 with N and Z set as MOVS does, then straight to the epilogue, skipping the
            // restore calls.
            uint la244 = 0x00000000u;
            ctx.N = ((int)la244 < 0);
            ctx.Z = (la244 == 0x00000000u);
            ctx.R0 = la244;
            Scheduler.Cycles += 0x4L;
            goto L_038048F0;
L_03804864:
            Scheduler.Cycles += 0xCL;
            ctx.R0 = Memory.Read8(ctx.R4 + 0x00000005u);
            // Shifting left 30 then right 31 isolates bit 1 of the byte. For 0x06, bit 1 is set
            // and R0 becomes 1.
            ctx.R0 <<= 30;
            ctx.R0 >>= 31;
            uint la254 = ctx.R0;
            uint la258 = 0x00000001u;
            uint la25c = la254 - la258;
            ctx.N = ((int)la25c < 0);
            ctx.Z = (la25c == 0x00000000u);
            ctx.C = (la254 >= la258);
            ctx.V = ((int)((la254 ^ la258) & (la254 ^ la25c)) < 0);
            // Bit 1 clear continues. Bit 1 set returns 0 through L_03804860, so once L_038048CC
            // has set this bit, later calls exit early.
            if (!ctx.Z) { Scheduler.Cycles += 0x4L; goto L_03804870; }
            Scheduler.Cycles += 0x2L;
            Scheduler.Cycles += 0x4L;
            goto L_03804860;
L_03804870:
            Scheduler.Cycles += 0xEL;
            // FUN_03804960 gets the halfword at offset 6 of the structure whose address is in the
            // literal at 0x03804900, with the buffer at sp+8 in R1.
            ctx.R0 = Loads.Word(0x03804900u);
            ctx.R1 = ctx.R13 + 0x00000008u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000006u);
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x0380487B*/ ctx.R14 = 0x0380487Bu;
            // LR holds the Thumb return address 0x0380487B and the call is recorded. If the callee
            // is unwinding, execution continues here only when Recomp accepts a resume at
            // 0x0380487A; otherwise the method returns at once. Every later call follows the same
            // pattern.
            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380487Au);
            FUN_03804960(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380487Au)) return;
L_0380487A:
            Scheduler.Cycles += 0x4L;
            uint la264 = ctx.R0;
            uint la268 = 0x00000000u;
            uint la26c = la264 - la268;
            ctx.N = ((int)la26c < 0);
            ctx.Z = (la26c == 0x00000000u);
            ctx.C = (la264 >= la268);
            ctx.V = ((int)((la264 ^ la268) & (la264 ^ la26c)) < 0);
            // A nonzero result from FUN_03804960 takes the main path. Zero calls FUN_037FE74C and
            // jumps to the result code, skipping the field save and restore.
            if (!ctx.Z) { Scheduler.Cycles += 0x4L; goto L_03804886; }
            Scheduler.Cycles += 0x8L;
            ctx.R0 = Loads.Word((uint)((uint)(ctx.R13 + 0x0000000Cu)));
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x03804885*/ ctx.R14 = 0x03804885u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x03804884u);
            FUN_037FE74C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03804884u)) return;
L_03804884:
            Scheduler.Cycles += 0x2L;
            Scheduler.Cycles += 0x4L;
            goto L_038048EE;
L_03804886:
            Scheduler.Cycles += 0x6L;
            // FUN_03804908 writes two words at the address in R0, so sp+0 and sp+4 receive the
            // fields it saves before overwriting them.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x0380488D*/ ctx.R14 = 0x0380488Du;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380488Cu);
            FUN_03804908(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380488Cu)) return;
L_0380488C:
            Scheduler.Cycles += 0x10L;
            // 2 << 26 is 0x08000000, and adding 0xB2 gives the byte address 0x080000B2. Its value
            // decides which halfword the one at [R4] is compared with.
            ctx.R2 = 0x2u;
            ctx.R2 <<= 26;
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 0x000000B2u;
            ctx.R3 = Memory.Read8(ctx.R0);
            uint la280 = ctx.R3 - 0x96u;
            ctx.Z = (la280 == 0x00000000u);
            // A byte other than 0x96 goes to L_038048A4. With 0x96, the halfword at [R4] is
            // compared with the one at 0x080000BE, and a mismatch goes to L_038048CC.
            if (!ctx.Z) { Scheduler.Cycles += 0x4L; }
            else
            {
            Scheduler.Cycles += 0xEL;
            ctx.R2 = ctx.R2 + 0x000000BEu;
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R0 = Loads.Halfword(ctx.R2);
            uint la290 = ctx.R1;
            uint la294 = ctx.R0;
            uint la298 = la290 - la294;
            ctx.Z = (la298 == 0x00000000u);
            ctx.C = (la290 >= la294);
            ctx.V = ((int)((la290 ^ la294) & (la290 ^ la298)) < 0);
            if (!ctx.Z) { Scheduler.Cycles += 0x4L; goto L_038048CC; }
            }
L_038048A4:
            Scheduler.Cycles += 0x4L;
            // Re-tests the same byte still held in R3. 0x96 goes on to L_038048B4, which is how
            // the matching 0x96 case arrives. Any other value compares the halfword at [R4] with
            // the halfword behind the pointer at 0x03804904, and a mismatch goes to L_038048CC.
            uint la29c = ctx.R3 - 0x96u;
            ctx.Z = (la29c == 0x00000000u);
            if (ctx.Z) { Scheduler.Cycles += 0x4L; }
            else
            {
            Scheduler.Cycles += 0x14L;
            ctx.R0 = Loads.Word((uint)(0x038048F8u));
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = Loads.Word(0x03804904u);
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint la2ac = ctx.R1;
            uint la2b0 = ctx.R0;
            uint la2b4 = la2ac - la2b0;
            ctx.Z = (la2b4 == 0x00000000u);
            ctx.C = (la2ac >= la2b0);
            ctx.V = ((int)((la2ac ^ la2b0) & (la2ac ^ la2b4)) < 0);
            if (!ctx.Z) { Scheduler.Cycles += 0x4L; goto L_038048CC; }
            }
L_038048B4:
            Scheduler.Cycles += 0x16L;
            // Compares the word at offset 8 of the structure in R2 with the word at 0x080000AC (2
            // << 26 plus 0xAC). Equal skips straight to the restore calls.
            ctx.R0 = 0x2u;
            ctx.R2 = Loads.Word((uint)(0x038048F8u));
            ctx.R0 <<= 26;
            ctx.R0 = ctx.R0 + 0x000000ACu;
            ctx.R1 = Loads.Word(ctx.R2 + 0x00000008u);
            ctx.R0 = Loads.Word(ctx.R0);
            uint la2c4 = ctx.R1;
            uint la2c8 = ctx.R0;
            uint la2cc = la2c4 - la2c8;
            ctx.N = ((int)la2cc < 0);
            ctx.Z = (la2cc == 0x00000000u);
            ctx.C = (la2c4 >= la2c8);
            ctx.V = ((int)((la2c4 ^ la2c8) & (la2c4 ^ la2cc)) < 0);
            if (ctx.Z) { Scheduler.Cycles += 0x4L; goto L_038048D8; }
            Scheduler.Cycles += 0xAL;
            // Shifting left 31 and back right 31 keeps only bit 0 of the byte at offset 5. When
            // that bit is clear, the mismatch is ignored and L_038048CC is skipped.
            ctx.R0 = Memory.Read8(ctx.R2 + 0x00000005u);
            ctx.R0 <<= 31;
            uint la2dc = ctx.R0 >> 31;
            ctx.N = ((int)la2dc < 0);
            ctx.Z = (la2dc == 0x00000000u);
            ctx.C = ((ctx.R0 & (1u << 30)) != 0);
            ctx.R0 = la2dc;
            if (ctx.Z) { Scheduler.Cycles += 0x4L; goto L_038048D8; }
// Sets bit 1 of the byte at offset 5, the bit tested at entry, and clears R5 so the method returns
// 0. A byte of 0x01 is stored back as 0x03.
L_038048CC:
            Scheduler.Cycles += 0x10L;
            ctx.R2 = Loads.Word(0x038048F8u);
            ctx.R0 = 0x2u;
            ctx.R1 = Memory.Read8(ctx.R2 + 0x00000005u);
            ctx.R5 = 0x0u;
            uint la2f0 = ctx.R0 | ctx.R1;
            ctx.N = ((int)la2f0 < 0);
            ctx.Z = (la2f0 == 0x00000000u);
            ctx.R0 = la2f0;
            Memory.Write8(ctx.R2 + 0x00000005u, (byte)(ctx.R0));
L_038048D8:
            Scheduler.Cycles += 0x8L;
            // The value from sp+0 goes to FUN_03804938 and the one from sp+4 to FUN_0380494C,
            // replacing the values FUN_03804908 set.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x038048DF*/ ctx.R14 = 0x038048DFu;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x038048DEu);
            FUN_03804938(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x038048DEu)) return;
L_038048DE:
            Scheduler.Cycles += 0x8L;
            ctx.R0 = Loads.Word((uint)((uint)(ctx.R13 + 0x00000004u)));
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x038048E5*/ ctx.R14 = 0x038048E5u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x038048E4u);
            FUN_0380494C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x038048E4u)) return;
L_038048E4:
            Scheduler.Cycles += 0xEL;
            // Same arguments as the first FUN_03804960 call: the halfword at offset 6 of the
            // structure from 0x03804900 and the buffer at sp+8.
            ctx.R0 = Loads.Word((uint)(0x03804900u));
            ctx.R1 = ctx.R13 + 0x00000008u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000006u);
            Scheduler.Cycles += 0x4L;
            /*setlr ctx 0x038048EF*/ ctx.R14 = 0x038048EFu;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x038048EEu);
            FUN_038049AC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x038048EEu)) return;
L_038048EE:
            Scheduler.Cycles += 0x2L;
            // Adding 0 copies R5 into R0 and sets the flags as ADDS does, so the return value is 1
            // or 0.
            uint la31c = ctx.R5;
            uint la320 = 0x00000000u;
            uint la324 = la31c + la320;
            ctx.N = ((int)la324 < 0);
            ctx.Z = (la324 == 0x00000000u);
            ctx.C = (la324 < la31c);
            ctx.V = ((int)((la31c ^ la324) & (la320 ^ la324)) < 0);
            ctx.R0 = la324;
L_038048F0:
        uint la33c;
        do {
            Scheduler.Cycles += 0xCL;
            // Epilogue: drop the 16 local bytes and pop R3, R4 and R5, then pop the saved LR into
            // R3 and use it as the jump target.
            ctx.R13 = ctx.R13 + 0x00000010u;
            uint la32c = ctx.R13;
            uint la330 = la32c;
            ctx.R3 = Memory.Read32(la330);
            ctx.R4 = Memory.Read32(la330 + 0x00000004u);
            ctx.R5 = Memory.Read32(la330 + 0x00000008u);
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(la330, 3);
            ctx.R13 = la32c + 0x00000Cu;
            uint la334 = ctx.R13;
            uint la338 = la334;
            ctx.R3 = Memory.Read32(la338);
            ctx.R13 = la334 + 0x00000004u;
            la33c = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(la33c, (la33c & 1) != 0);
            // A target equal to the caller's return address is a normal return.
            if ((la33c & ~1u) == la20c) { break; }
            // Any other target inside this method must be a block start; one between block starts
            // throws. A target outside the method goes through IndirectJump, then TailJump toward
            // the caller's return address.
            switch (la33c & ~1u)
            {
                case 0x03804860u: goto L_03804860;
                case 0x03804864u: goto L_03804864;
                case 0x03804870u: goto L_03804870;
                case 0x03804886u: goto L_03804886;
                case 0x038048A4u: goto L_038048A4;
                case 0x038048B4u: goto L_038048B4;
                case 0x038048CCu: goto L_038048CC;
                case 0x038048D8u: goto L_038048D8;
                case 0x038048EEu: goto L_038048EE;
                case 0x038048F0u: goto L_038048F0;
                default:
                    if ((la33c & ~1u) is >= 0x03804852u and < 0x038048F8u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_03804850", 0x038048F6u, la33c);
                    uint la34c = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, la33c);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, la34c, la20c);
                    break;
            }
} while (false);
            // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((la33c & 1u) << 5), 0xFF);
        }
    }
}

using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the routine at 0x20E67F2 as one straight block of 2-byte instructions, with no
        /// branch until the final indirect jump through R6. The flags it leaves behind come from
        /// the compare of R12 with R4 near the end.
        /// </summary>
        public static void FUN_020E67F2(RecompContext ctx)
        {
            NoteEntry(0x20E67F2);
            // Bit 0 of R14 marks a Thumb return and is not part of the address. It is cleared here
            // for the comparison with the jump target, while the full R14 is still used at the end
            // to pick the state. Example: 0x020E1235 gives 0x020E1234.
            uint returnAddress = ctx.R14 & ~1u;
            // Fetch cost is charged per 32-byte line, and the second argument matches the number
            // of 2-byte instructions on that line. The first line starts at 0x20E67E0, but the
            // routine enters at 0x20E67F2, leaving 7. The last line, at 0x20E6C60, holds 14,
            // ending at 0x20E6C7C. In all that is 7 + 35 × 16 + 14 = 581 instructions, or 1162
            // bytes.
            Scheduler.Cycles += 5 + CPUTiming.FetchCycles(34498528u, 7, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498560u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498592u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498624u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498656u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498688u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498720u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498752u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498784u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498816u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498848u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498880u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498912u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498944u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34498976u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499008u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499040u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499072u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499104u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499136u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499168u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499200u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499232u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499264u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499296u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499328u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499360u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499392u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499424u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499456u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499488u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499520u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499552u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499584u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499616u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499648u, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34499680u, 14, true);
            Recomp.NoteBlock(ctx, 0x20E67F2);
            // All cycles for the block are added before this check, so pending events run once, up
            // front, while the registers still hold their entry values. Nothing later in this
            // method checks again.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20E67F2);
            ctx.R2 = ctx.R2 + 0x32; // add r2,r2,#0x32
            ctx.R2 = ctx.R6; // mov r2,r6
            ctx.R0 = ctx.R3 - ctx.R5; // sub r0,r3,r5
            // Constant shifts use << and >> directly because every count here is 1 to 31, inside
            // C#'s 5-bit count mask. Bits pushed past 31 are dropped, as in ARM. For example,
            // 0x00400001 shifted left by 10 gives 0x00000400.
            ctx.R4 = ctx.R5 << 0x4; // lsl r4,r5,#0x4
            ctx.R4 = ctx.R5 << 0x4; // lsl r4,r5,#0x4
            ctx.R6 = ctx.R1 << 0x6; // lsl r6,r1,#0x6
            ctx.R5 = ctx.R1 << 0x2; // lsl r5,r1,#0x2
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            // Address and value are both R4. Because uint addition wraps mod 2^32, R4 = 0xFFFFFFF0
            // addresses 0x00000034.
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            // The (byte) cast keeps only the low 8 bits, as STRB stores them: R0 = 0x1234 writes
            // 0x34.
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R4 = ctx.R0 << 0x14; // lsl r4,r0,#0x14
            ctx.R6 = ctx.R0 << 0x1c; // lsl r6,r0,#0x1c
            ctx.R2 = ctx.R0 >> 0x4; // lsr r2,r0,#0x4
            ctx.R3 = ctx.R0 >> 0x10; // lsr r3,r0,#0x10
            ctx.R6 = ctx.R5 << 0x1; // lsl r6,r5,#0x1
            ctx.R2 = ctx.R1 >> 0x8; // lsr r2,r1,#0x8
            ctx.R4 = ctx.R1; // mov r4,r1
            // Casting to int makes >> arithmetic, copying the sign bit as ARM's ASR does; on uint
            // it would be a logical shift. For example, 0x80000000 shifted by 14 gives 0xFFFE0000
            // here, but 0x00020000 as uint.
            ctx.R0 = (uint)((int)ctx.R1 >> 0xe); // asr r0,r1,#0xe
            ctx.R2 = ctx.R0 << 0x4; // lsl r2,r0,#0x4
            ctx.R2 = ctx.R0 << 0x4; // lsl r2,r0,#0x4
            ctx.R7 = ctx.R7 << 0x6; // lsl r7,r7,#0x6
            ctx.R5 = ctx.R1 << 0x2; // lsl r5,r1,#0x2
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R4 = ctx.R0 << 0x14; // lsl r4,r0,#0x14
            ctx.R6 = ctx.R0 << 0x1c; // lsl r6,r0,#0x1c
            ctx.R2 = ctx.R1 >> 0x4; // lsr r2,r1,#0x4
            ctx.R6 = ctx.R7 >> 0xc; // lsr r6,r7,#0xc
            ctx.R4 = ctx.R1; // mov r4,r1
            ctx.R7 = ctx.R3 << 0x1; // lsl r7,r3,#0x1
            ctx.R7 = 0x0; // mov r7,#0x0
            ctx.R0 = ctx.R4 >> 0x1e; // lsr r0,r4,#0x1e
            ctx.R2 = ctx.R1 << 0x3; // lsl r2,r1,#0x3
            ctx.R5 = ctx.R7 << 0x3; // lsl r5,r7,#0x3
            ctx.R7 = ctx.R7 << 0x4; // lsl r7,r7,#0x4
            ctx.R4 = ctx.R7 << 0x1; // lsl r4,r7,#0x1
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            // SignedHalfword sign-extends the 16 bits read, as LDRSH does, while Halfword below
            // zero-extends. So 0xFFFF reads as 0xFFFFFFFF here and as 0x0000FFFF there.
            ctx.R6 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r6,[r5,r5]
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            ctx.R6 = Loads.Halfword(ctx.R5 + ctx.R1); // ldrh r6,[r5,r1]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            // The sign of R2's top byte is kept: 0x80000000 gives 0xFFFFFF80.
            ctx.R5 = (uint)((int)ctx.R2 >> 0x18); // asr r5,r2,#0x18
            ctx.R3 = ctx.R3 - 0x17; // sub r3,r3,#0x17
            ctx.R0 = ctx.R3 + ctx.R4; // add r0,r3,r4
            ctx.R2 = ctx.R3 - ctx.R4; // sub r2,r3,r4
            ctx.R4 = ctx.R3; // mov r4,r3
            ctx.R2 = ctx.R0 << 0x2; // lsl r2,r0,#0x2
            ctx.R7 = ctx.R1 >> 0x1c; // lsr r7,r1,#0x1c
            ctx.R3 = ctx.R1; // mov r3,r1
            ctx.R4 = ctx.R4 + ctx.R5; // add r4,r4,r5
            ctx.R1 = ctx.R5 << 0x6; // lsl r1,r5,#0x6
            ctx.R1 = ctx.R5 << 0x6; // lsl r1,r5,#0x6
            ctx.R1 = ctx.R5 << 0x6; // lsl r1,r5,#0x6
            ctx.R5 = ctx.R4 << 0x2; // lsl r5,r4,#0x2
            ctx.R0 = ctx.R5 << 0x1; // lsl r0,r5,#0x1
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            // After a sign-extended load, a negative halfword leaves 0xFF here, so 0xFFFF8000
            // gives 0xFF. A non-negative halfword gives 0.
            ctx.R5 = ctx.R1 >> 0x18; // lsr r5,r1,#0x18
            ctx.R2 = ctx.R2 - 0xf; // sub r2,r2,#0xf
            ctx.R0 = (uint)((int)ctx.R2 >> 0x4); // asr r0,r2,#0x4
            ctx.R2 = (uint)((int)ctx.R2 >> 0xc); // asr r2,r2,#0xc
            ctx.R4 = ctx.R2; // mov r4,r2
            ctx.R2 = ctx.R3 << 0x1; // lsl r2,r3,#0x1
            ctx.R0 = ctx.R1 >> 0x4; // lsr r0,r1,#0x4
            ctx.R6 = ctx.R1; // mov r6,r1
            ctx.R0 = (uint)((int)ctx.R5 >> 0x1); // asr r0,r5,#0x1
            ctx.R6 = ctx.R3 << 0x3; // lsl r6,r3,#0x3
            ctx.R5 = ctx.R5 << 0x3; // lsl r5,r5,#0x3
            ctx.R0 = ctx.R2 << 0x7; // lsl r0,r2,#0x7
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            ctx.R5 = ctx.R6 << 0x1; // lsl r5,r6,#0x1
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R5 = ctx.R3; // mov r5,r3
            ctx.R2 = ctx.R2 - 0x1f; // sub r2,r2,#0x1f
            ctx.R1 = 0x20; // mov r1,#0x20
            ctx.R3 = 0x22; // mov r3,#0x22
            ctx.R6 = ctx.R2 << 0x2; // lsl r6,r2,#0x2
            ctx.R2 = (uint)((int)ctx.R2 >> 0x4); // asr r2,r2,#0x4
            ctx.R6 = ctx.R0; // mov r6,r0
            ctx.R4 = ctx.R1 + 0x5; // add r4,r1,#0x5
            ctx.R3 = ctx.R5 << 0xa; // lsl r3,r5,#0xa
            ctx.R0 = ctx.R2 << 0x7; // lsl r0,r2,#0x7
            ctx.R6 = ctx.R6 << 0x2; // lsl r6,r6,#0x2
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            ctx.R6 = ctx.R5 << 0x1; // lsl r6,r5,#0x1
            M.Write8(ctx.R5 + ctx.R5, (byte)ctx.R6); // strb r6,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R6 = 0x25; // mov r6,#0x25
            ctx.R2 = ctx.R2 - 0x27; // sub r2,r2,#0x27
            ctx.R4 = ctx.R5; // mov r4,r5
            ctx.R4 = ctx.R4 << 0x1; // lsl r4,r4,#0x1
            ctx.R1 = ctx.R1 >> 0x4; // lsr r1,r1,#0x4
            ctx.R4 = (uint)((int)ctx.R2 >> 0x6); // asr r4,r2,#0x6
            ctx.R3 = ctx.R4 << 0x3; // lsl r3,r4,#0x3
            ctx.R2 = ctx.R6 << 0x3; // lsl r2,r6,#0x3
            ctx.R7 = ctx.R7 << 0x4; // lsl r7,r7,#0x4
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R0 = ctx.R0 + 0x2e; // add r0,r0,#0x2e
            ctx.R1 = ctx.R1 + 0x3b; // add r1,r1,#0x3b
            ctx.R3 = ctx.R3 + 0x32; // add r3,r3,#0x32
            ctx.R4 = ctx.R6; // mov r4,r6
            ctx.R0 = ctx.R5 << 0xf; // lsl r0,r5,#0xf
            ctx.R2 = ctx.R2 + 0x32; // add r2,r2,#0x32
            ctx.R2 = ctx.R6; // mov r2,r6
            ctx.R0 = ctx.R4 >> 0x1e; // lsr r0,r4,#0x1e
            ctx.R3 = ctx.R3 << 0x4; // lsl r3,r3,#0x4
            ctx.R3 = ctx.R3 << 0x4; // lsl r3,r3,#0x4
            ctx.R7 = ctx.R7 << 0x6; // lsl r7,r7,#0x6
            ctx.R5 = ctx.R1 << 0x2; // lsl r5,r1,#0x2
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R1 = ctx.R0 << 0x14; // lsl r1,r0,#0x14
            ctx.R6 = ctx.R0 << 0x1c; // lsl r6,r0,#0x1c
            ctx.R1 = ctx.R1 >> 0x8; // lsr r1,r1,#0x8
            ctx.R3 = ctx.R1 >> 0x10; // lsr r3,r1,#0x10
            ctx.R1 = ctx.R6 << 0x1; // lsl r1,r6,#0x1
            ctx.R3 = ctx.R1 >> 0xc; // lsr r3,r1,#0xc
            ctx.R2 = ctx.R1; // mov r2,r1
            ctx.R4 = (uint)((int)ctx.R6 >> 0x12); // asr r4,r6,#0x12
            ctx.R4 = ctx.R5 << 0x4; // lsl r4,r5,#0x4
            ctx.R4 = ctx.R5 << 0x4; // lsl r4,r5,#0x4
            ctx.R4 = ctx.R5 << 0x4; // lsl r4,r5,#0x4
            ctx.R4 = ctx.R4 << 0x1; // lsl r4,r4,#0x1
            ctx.R4 = ctx.R4 << 0x1; // lsl r4,r4,#0x1
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R1); // ldrsh r2,[r5,r1]
            M.Write32(ctx.R5 + 0x14, ctx.R0); // str r0,[r5,#0x14]
            M.Write32(ctx.R5 + 0x4, ctx.R1); // str r1,[r5,#0x4]
            ctx.R3 = Loads.SignedHalfword(ctx.R5 + ctx.R1); // ldrsh r3,[r5,r1]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R6 = ctx.R5 << 0x1; // lsl r6,r5,#0x1
            ctx.R2 = ctx.R1 >> 0x8; // lsr r2,r1,#0x8
            ctx.R4 = ctx.R1; // mov r4,r1
            ctx.R0 = (uint)((int)ctx.R1 >> 0xe); // asr r0,r1,#0xe
            ctx.R2 = ctx.R0 << 0x4; // lsl r2,r0,#0x4
            ctx.R2 = ctx.R0 << 0x4; // lsl r2,r0,#0x4
            ctx.R7 = ctx.R7 << 0x6; // lsl r7,r7,#0x6
            ctx.R5 = ctx.R1 << 0x2; // lsl r5,r1,#0x2
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R4 = ctx.R0 << 0x14; // lsl r4,r0,#0x14
            ctx.R6 = 0x0; // mov r6,#0x0
            ctx.R2 = ctx.R1 >> 0x4; // lsr r2,r1,#0x4
            ctx.R6 = ctx.R7 >> 0xc; // lsr r6,r7,#0xc
            ctx.R4 = ctx.R1; // mov r4,r1
            ctx.R7 = ctx.R3 << 0x1; // lsl r7,r3,#0x1
            ctx.R7 = 0x0; // mov r7,#0x0
            ctx.R0 = ctx.R4 >> 0x1e; // lsr r0,r4,#0x1e
            ctx.R2 = ctx.R1 << 0x3; // lsl r2,r1,#0x3
            ctx.R5 = ctx.R7 << 0x3; // lsl r5,r7,#0x3
            ctx.R7 = ctx.R7 << 0x4; // lsl r7,r7,#0x4
            ctx.R4 = ctx.R7 << 0x1; // lsl r4,r7,#0x1
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R6 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r6,[r5,r5]
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            ctx.R6 = Loads.Halfword(ctx.R5 + ctx.R1); // ldrh r6,[r5,r1]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R5 = (uint)((int)ctx.R2 >> 0x18); // asr r5,r2,#0x18
            ctx.R4 = ctx.R4 - 0x17; // sub r4,r4,#0x17
            ctx.R0 = ctx.R3 + ctx.R4; // add r0,r3,r4
            ctx.R2 = ctx.R3 - ctx.R4; // sub r2,r3,r4
            ctx.R4 = ctx.R3; // mov r4,r3
            ctx.R2 = ctx.R0 << 0x2; // lsl r2,r0,#0x2
            ctx.R7 = ctx.R1 >> 0x1c; // lsr r7,r1,#0x1c
            ctx.R3 = ctx.R1; // mov r3,r1
            ctx.R4 = ctx.R4 + ctx.R5; // add r4,r4,r5
            ctx.R1 = ctx.R5 << 0x6; // lsl r1,r5,#0x6
            ctx.R1 = ctx.R5 << 0x6; // lsl r1,r5,#0x6
            ctx.R1 = ctx.R5 << 0x6; // lsl r1,r5,#0x6
            ctx.R5 = ctx.R4 << 0x2; // lsl r5,r4,#0x2
            ctx.R0 = ctx.R5 << 0x1; // lsl r0,r5,#0x1
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R5 = ctx.R1 >> 0x18; // lsr r5,r1,#0x18
            ctx.R5 = ctx.R5 - 0xf; // sub r5,r5,#0xf
            ctx.R0 = (uint)((int)ctx.R2 >> 0x4); // asr r0,r2,#0x4
            ctx.R2 = (uint)((int)ctx.R2 >> 0xc); // asr r2,r2,#0xc
            ctx.R4 = ctx.R2; // mov r4,r2
            ctx.R2 = ctx.R3 << 0x1; // lsl r2,r3,#0x1
            ctx.R0 = ctx.R1 >> 0x4; // lsr r0,r1,#0x4
            ctx.R6 = ctx.R1; // mov r6,r1
            ctx.R0 = (uint)((int)ctx.R5 >> 0x1); // asr r0,r5,#0x1
            ctx.R6 = ctx.R3 << 0x3; // lsl r6,r3,#0x3
            ctx.R5 = ctx.R5 << 0x3; // lsl r5,r5,#0x3
            ctx.R0 = ctx.R2 << 0x7; // lsl r0,r2,#0x7
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            ctx.R5 = ctx.R6 << 0x1; // lsl r5,r6,#0x1
            M.Write8(ctx.R7 + ctx.R5, (byte)ctx.R0); // strb r0,[r7,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R5 = ctx.R3; // mov r5,r3
            ctx.R5 = ctx.R5 - 0x1f; // sub r5,r5,#0x1f
            ctx.R1 = 0x20; // mov r1,#0x20
            ctx.R3 = 0x22; // mov r3,#0x22
            ctx.R6 = ctx.R2 << 0x2; // lsl r6,r2,#0x2
            ctx.R2 = (uint)((int)ctx.R2 >> 0x4); // asr r2,r2,#0x4
            ctx.R6 = ctx.R0; // mov r6,r0
            ctx.R4 = ctx.R1 + 0x5; // add r4,r1,#0x5
            ctx.R3 = ctx.R5 << 0xa; // lsl r3,r5,#0xa
            ctx.R0 = ctx.R2 << 0x7; // lsl r0,r2,#0x7
            ctx.R6 = ctx.R6 << 0x2; // lsl r6,r6,#0x2
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            ctx.R6 = ctx.R5 << 0x1; // lsl r6,r5,#0x1
            M.Write8(ctx.R5 + ctx.R5, (byte)ctx.R6); // strb r6,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R6 = 0x25; // mov r6,#0x25
            ctx.R4 = ctx.R4 - 0x27; // sub r4,r4,#0x27
            ctx.R4 = ctx.R5; // mov r4,r5
            ctx.R4 = ctx.R4 << 0x1; // lsl r4,r4,#0x1
            ctx.R1 = ctx.R1 >> 0x4; // lsr r1,r1,#0x4
            ctx.R4 = (uint)((int)ctx.R2 >> 0x6); // asr r4,r2,#0x6
            ctx.R3 = ctx.R4 << 0x3; // lsl r3,r4,#0x3
            ctx.R2 = ctx.R6 << 0x3; // lsl r2,r6,#0x3
            ctx.R7 = ctx.R7 << 0x4; // lsl r7,r7,#0x4
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            ctx.R4 = ctx.R0 << 0x2; // lsl r4,r0,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R5); // ldrsh r1,[r5,r5]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R5 = ctx.R5 - 0x2e; // sub r5,r5,#0x2e
            ctx.R1 = ctx.R1 + 0x30; // add r1,r1,#0x30
            ctx.R3 = ctx.R3 + 0x32; // add r3,r3,#0x32
            ctx.R4 = ctx.R6; // mov r4,r6
            ctx.R0 = ctx.R7 << 0x1; // lsl r0,r7,#0x1
            ctx.R6 = ctx.R1 >> 0x18; // lsr r6,r1,#0x18
            ctx.R7 = ctx.R1; // mov r7,r1
            ctx.R4 = ctx.R4 + ctx.R5; // add r4,r4,r5
            ctx.R4 = ctx.R5 << 0x5; // lsl r4,r5,#0x5
            ctx.R5 = ctx.R2 << 0x6; // lsl r5,r2,#0x6
            ctx.R6 = ctx.R7 << 0x7; // lsl r6,r7,#0x7
            ctx.R0 = ctx.R3 << 0x2; // lsl r0,r3,#0x2
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            M.Write32(ctx.R4 + 0x44, ctx.R4); // str r4,[r4,#0x44]
            ctx.R0 = ctx.R0 - 0x35; // sub r0,r0,#0x35
            ctx.R7 = ctx.R7 + 0x36; // add r7,r7,#0x36
            ctx.R1 = ctx.R7; // mov r1,r7
            ctx.R2 = ctx.R0; // mov r2,r0
            ctx.R0 = ctx.R1 << 0x1; // lsl r0,r1,#0x1
            ctx.R6 = ctx.R6 << 0x1; // lsl r6,r6,#0x1
            ctx.R4 = ctx.R6 << 0x2; // lsl r4,r6,#0x2
            ctx.R2 = ctx.R5 << 0x3; // lsl r2,r5,#0x3
            ctx.R6 = ctx.R6 << 0x4; // lsl r6,r6,#0x4
            ctx.R6 = ctx.R4 << 0x5; // lsl r6,r4,#0x5
            ctx.R0 = ctx.R3 << 0x6; // lsl r0,r3,#0x6
            ctx.R2 = ctx.R1 << 0x7; // lsl r2,r1,#0x7
            ctx.R0 = ctx.R2 << 0x8; // lsl r0,r2,#0x8
            ctx.R0 = ctx.R4 << 0x9; // lsl r0,r4,#0x9
            ctx.R0 = ctx.R1 << 0xa; // lsl r0,r1,#0xa
            ctx.R2 = ctx.R5 << 0xa; // lsl r2,r5,#0xa
            ctx.R0 = ctx.R3 << 0xb; // lsl r0,r3,#0xb
            ctx.R6 = ctx.R0 << 0xc; // lsl r6,r0,#0xc
            ctx.R0 = ctx.R4 << 0xd; // lsl r0,r4,#0xd
            ctx.R6 = ctx.R2 << 0xe; // lsl r6,r2,#0xe
            ctx.R0 = ctx.R1 << 0xf; // lsl r0,r1,#0xf
            ctx.R4 = ctx.R1 << 0x10; // lsl r4,r1,#0x10
            ctx.R6 = ctx.R1 << 0x11; // lsl r6,r1,#0x11
            ctx.R0 = ctx.R0 << 0x12; // lsl r0,r0,#0x12
            ctx.R6 = ctx.R2 << 0x13; // lsl r6,r2,#0x13
            ctx.R4 = ctx.R2 << 0x14; // lsl r4,r2,#0x14
            ctx.R2 = ctx.R1 << 0x15; // lsl r2,r1,#0x15
            ctx.R2 = ctx.R0 << 0x16; // lsl r2,r0,#0x16
            ctx.R6 = ctx.R6 << 0x16; // lsl r6,r6,#0x16
            ctx.R4 = ctx.R1 << 0x18; // lsl r4,r1,#0x18
            ctx.R0 = ctx.R7 << 0x18; // lsl r0,r7,#0x18
            ctx.R0 = ctx.R5 << 0x19; // lsl r0,r5,#0x19
            ctx.R0 = ctx.R7 << 0x1a; // lsl r0,r7,#0x1a
            ctx.R2 = ctx.R7 << 0x1b; // lsl r2,r7,#0x1b
            ctx.R4 = ctx.R6 << 0x1c; // lsl r4,r6,#0x1c
            ctx.R2 = ctx.R4 << 0x1d; // lsl r2,r4,#0x1d
            ctx.R2 = ctx.R1 << 0x1e; // lsl r2,r1,#0x1e
            ctx.R2 = ctx.R6 << 0x1e; // lsl r2,r6,#0x1e
            ctx.R6 = ctx.R5 << 0x1f; // lsl r6,r5,#0x1f
            ctx.R6 = 0x0; // mov r6,#0x0
            ctx.R6 = ctx.R0 >> 0x1; // lsr r6,r0,#0x1
            ctx.R4 = ctx.R3 >> 0x2; // lsr r4,r3,#0x2
            ctx.R4 = ctx.R2 >> 0x3; // lsr r4,r2,#0x3
            ctx.R0 = ctx.R1 >> 0x4; // lsr r0,r1,#0x4
            ctx.R4 = ctx.R0 >> 0x5; // lsr r4,r0,#0x5
            ctx.R4 = ctx.R7 >> 0x5; // lsr r4,r7,#0x5
            ctx.R6 = ctx.R6 >> 0x6; // lsr r6,r6,#0x6
            ctx.R2 = ctx.R4 >> 0x7; // lsr r2,r4,#0x7
            ctx.R6 = ctx.R1 >> 0x8; // lsr r6,r1,#0x8
            ctx.R6 = ctx.R1 >> 0x9; // lsr r6,r1,#0x9
            ctx.R6 = ctx.R6 >> 0x9; // lsr r6,r6,#0x9
            ctx.R4 = ctx.R5 >> 0xa; // lsr r4,r5,#0xa
            ctx.R2 = ctx.R4 >> 0xb; // lsr r2,r4,#0xb
            ctx.R4 = ctx.R2 >> 0xc; // lsr r4,r2,#0xc
            ctx.R0 = ctx.R0 >> 0xd; // lsr r0,r0,#0xd
            ctx.R4 = ctx.R4 >> 0xd; // lsr r4,r4,#0xd
            ctx.R4 = ctx.R2 >> 0xe; // lsr r4,r2,#0xe
            ctx.R6 = ctx.R1 >> 0xf; // lsr r6,r1,#0xf
            ctx.R0 = ctx.R0 >> 0x10; // lsr r0,r0,#0x10
            ctx.R0 = ctx.R7 >> 0x10; // lsr r0,r7,#0x10
            ctx.R2 = ctx.R6 >> 0x11; // lsr r2,r6,#0x11
            ctx.R4 = ctx.R3 >> 0x12; // lsr r4,r3,#0x12
            ctx.R4 = ctx.R0 >> 0x13; // lsr r4,r0,#0x13
            ctx.R4 = ctx.R2 >> 0x14; // lsr r4,r2,#0x14
            ctx.R6 = ctx.R0 >> 0x15; // lsr r6,r0,#0x15
            ctx.R4 = ctx.R0 >> 0x16; // lsr r4,r0,#0x16
            ctx.R6 = ctx.R2 >> 0x17; // lsr r6,r2,#0x17
            ctx.R4 = ctx.R0 >> 0x18; // lsr r4,r0,#0x18
            ctx.R6 = ctx.R5 >> 0x18; // lsr r6,r5,#0x18
            ctx.R6 = ctx.R2 >> 0x19; // lsr r6,r2,#0x19
            ctx.R2 = ctx.R7 >> 0x19; // lsr r2,r7,#0x19
            ctx.R0 = ctx.R3 >> 0x1a; // lsr r0,r3,#0x1a
            ctx.R6 = ctx.R5 >> 0x1b; // lsr r6,r5,#0x1b
            ctx.R4 = ctx.R4 >> 0x1c; // lsr r4,r4,#0x1c
            ctx.R6 = ctx.R7 >> 0x1d; // lsr r6,r7,#0x1d
            ctx.R4 = ctx.R1 >> 0x1f; // lsr r4,r1,#0x1f
            ctx.R4 = (uint)((int)ctx.R6 >> 0x1f); // asr r4,r6,#0x1f
            ctx.R4 = (uint)((int)ctx.R2 >> 0x3); // asr r4,r2,#0x3
            ctx.R4 = (uint)((int)ctx.R5 >> 0x4); // asr r4,r5,#0x4
            ctx.R4 = (uint)((int)ctx.R2 >> 0x5); // asr r4,r2,#0x5
            ctx.R2 = (uint)((int)ctx.R7 >> 0x5); // asr r2,r7,#0x5
            ctx.R4 = (uint)((int)ctx.R3 >> 0x7); // asr r4,r3,#0x7
            ctx.R4 = (uint)((int)ctx.R4 >> 0x8); // asr r4,r4,#0x8
            ctx.R6 = (uint)((int)ctx.R0 >> 0x9); // asr r6,r0,#0x9
            ctx.R6 = (uint)((int)ctx.R4 >> 0xa); // asr r6,r4,#0xa
            ctx.R6 = (uint)((int)ctx.R2 >> 0xb); // asr r6,r2,#0xb
            ctx.R4 = (uint)((int)ctx.R0 >> 0xc); // asr r4,r0,#0xc
            ctx.R6 = (uint)((int)ctx.R6 >> 0xc); // asr r6,r6,#0xc
            ctx.R0 = (uint)((int)ctx.R5 >> 0xd); // asr r0,r5,#0xd
            ctx.R0 = (uint)((int)ctx.R3 >> 0xe); // asr r0,r3,#0xe
            ctx.R4 = (uint)((int)ctx.R1 >> 0xf); // asr r4,r1,#0xf
            ctx.R0 = (uint)((int)ctx.R1 >> 0x10); // asr r0,r1,#0x10
            ctx.R0 = (uint)((int)ctx.R2 >> 0x11); // asr r0,r2,#0x11
            ctx.R4 = (uint)((int)ctx.R2 >> 0x12); // asr r4,r2,#0x12
            ctx.R2 = (uint)((int)ctx.R7 >> 0x12); // asr r2,r7,#0x12
            ctx.R0 = (uint)((int)ctx.R4 >> 0x13); // asr r0,r4,#0x13
            ctx.R4 = (uint)((int)ctx.R0 >> 0x14); // asr r4,r0,#0x14
            ctx.R0 = (uint)((int)ctx.R1 >> 0x15); // asr r0,r1,#0x15
            ctx.R0 = (uint)((int)ctx.R1 >> 0x17); // asr r0,r1,#0x17
            ctx.R4 = (uint)((int)ctx.R2 >> 0x18); // asr r4,r2,#0x18
            ctx.R2 = (uint)((int)ctx.R6 >> 0x18); // asr r2,r6,#0x18
            ctx.R4 = (uint)((int)ctx.R0 >> 0x1a); // asr r4,r0,#0x1a
            ctx.R2 = (uint)((int)ctx.R7 >> 0x1a); // asr r2,r7,#0x1a
            ctx.R4 = (uint)((int)ctx.R0 >> 0x1d); // asr r4,r0,#0x1d
            ctx.R0 = (uint)((int)ctx.R3 >> 0x1d); // asr r0,r3,#0x1d
            ctx.R4 = (uint)((int)ctx.R7 >> 0x1d); // asr r4,r7,#0x1d
            ctx.R6 = (uint)((int)ctx.R4 >> 0x1e); // asr r6,r4,#0x1e
            ctx.R4 = (uint)((int)ctx.R2 >> 0x1f); // asr r4,r2,#0x1f
            ctx.R2 = (uint)((int)ctx.R7 >> 0x1f); // asr r2,r7,#0x1f
            ctx.R6 = ctx.R4 + ctx.R0; // add r6,r4,r0
            ctx.R6 = ctx.R2 + ctx.R1; // add r6,r2,r1
            ctx.R0 = ctx.R1 + ctx.R2; // add r0,r1,r2
            ctx.R0 = ctx.R0 + ctx.R3; // add r0,r0,r3
            ctx.R4 = ctx.R7 + ctx.R3; // add r4,r7,r3
            ctx.R6 = ctx.R3 + ctx.R4; // add r6,r3,r4
            ctx.R6 = ctx.R0 + ctx.R5; // add r6,r0,r5
            ctx.R2 = ctx.R6 + ctx.R5; // add r2,r6,r5
            ctx.R6 = ctx.R3 + ctx.R6; // add r6,r3,r6
            ctx.R2 = ctx.R0 + ctx.R7; // add r2,r0,r7
            // The result is always 0, whatever R0 held.
            ctx.R0 = ctx.R0 - ctx.R0; // sub r0,r0,r0
            ctx.R4 = ctx.R3 - ctx.R1; // sub r4,r3,r1
            ctx.R6 = ctx.R1 - ctx.R2; // sub r6,r1,r2
            ctx.R4 = ctx.R2 - ctx.R3; // sub r4,r2,r3
            ctx.R4 = ctx.R1 - ctx.R4; // sub r4,r1,r4
            ctx.R6 = ctx.R0 - ctx.R5; // sub r6,r0,r5
            ctx.R4 = ctx.R4 - ctx.R5; // sub r4,r4,r5
            ctx.R6 = ctx.R1 - ctx.R6; // sub r6,r1,r6
            ctx.R2 = ctx.R0 - ctx.R7; // sub r2,r0,r7
            ctx.R0 = ctx.R6 - ctx.R7; // sub r0,r6,r7
            ctx.R2 = ctx.R4; // mov r2,r4
            ctx.R4 = ctx.R1 + 0x1; // add r4,r1,#0x1
            ctx.R2 = ctx.R7 + 0x1; // add r2,r7,#0x1
            ctx.R4 = ctx.R5 + 0x2; // add r4,r5,#0x2
            ctx.R2 = ctx.R2 + 0x3; // add r2,r2,#0x3
            ctx.R0 = ctx.R0 + 0x4; // add r0,r0,#0x4
            ctx.R6 = ctx.R5 + 0x4; // add r6,r5,#0x4
            ctx.R2 = ctx.R3 + 0x5; // add r2,r3,#0x5
            ctx.R0 = ctx.R1 + 0x6; // add r0,r1,#0x6
            ctx.R6 = ctx.R6 + 0x6; // add r6,r6,#0x6
            ctx.R4 = ctx.R6 + 0x7; // add r4,r6,#0x7
            ctx.R2 = ctx.R4; // mov r2,r4
            ctx.R2 = ctx.R2 - 0x1; // sub r2,r2,#0x1
            ctx.R0 = ctx.R0 - 0x2; // sub r0,r0,#0x2
            ctx.R2 = ctx.R4 - 0x2; // sub r2,r4,#0x2
            ctx.R2 = ctx.R2 - 0x3; // sub r2,r2,#0x3
            ctx.R0 = ctx.R0 - 0x4; // sub r0,r0,#0x4
            ctx.R2 = ctx.R5 - 0x4; // sub r2,r5,#0x4
            ctx.R2 = ctx.R1 - 0x5; // sub r2,r1,#0x5
            ctx.R4 = ctx.R5 - 0x5; // sub r4,r5,#0x5
            ctx.R0 = ctx.R3 - 0x6; // sub r0,r3,#0x6
            ctx.R2 = ctx.R0 - 0x7; // sub r2,r0,#0x7
            ctx.R0 = 0x8; // mov r0,#0x8
            ctx.R0 = 0x4e; // mov r0,#0x4e
            ctx.R0 = 0x82; // mov r0,#0x82
            ctx.R0 = 0xa0; // mov r0,#0xa0
            ctx.R0 = 0xe2; // mov r0,#0xe2
            ctx.R1 = 0x2c; // mov r1,#0x2c
            ctx.R1 = 0x76; // mov r1,#0x76
            ctx.R1 = 0xbc; // mov r1,#0xbc
            ctx.R2 = 0x2; // mov r2,#0x2
            ctx.R2 = 0x38; // mov r2,#0x38
            ctx.R2 = 0x70; // mov r2,#0x70
            ctx.R2 = 0xa0; // mov r2,#0xa0
            ctx.R2 = 0xd6; // mov r2,#0xd6
            ctx.R3 = 0x0; // mov r3,#0x0
            ctx.R3 = 0x24; // mov r3,#0x24
            ctx.R3 = 0x50; // mov r3,#0x50
            ctx.R3 = 0x7a; // mov r3,#0x7a
            ctx.R3 = 0xa2; // mov r3,#0xa2
            ctx.R3 = 0xcc; // mov r3,#0xcc
            ctx.R4 = 0x2c; // mov r4,#0x2c
            ctx.R4 = 0x66; // mov r4,#0x66
            ctx.R4 = 0x98; // mov r4,#0x98
            ctx.R4 = 0xe0; // mov r4,#0xe0
            ctx.R5 = 0x2e; // mov r5,#0x2e
            ctx.R5 = 0x7e; // mov r5,#0x7e
            ctx.R5 = 0xce; // mov r5,#0xce
            ctx.R6 = 0x1a; // mov r6,#0x1a
            ctx.R6 = 0x66; // mov r6,#0x66
            ctx.R6 = 0x86; // mov r6,#0x86
            ctx.R6 = 0xa0; // mov r6,#0xa0
            ctx.R6 = 0xe2; // mov r6,#0xe2
            ctx.R7 = 0xa; // mov r7,#0xa
            ctx.R7 = 0x62; // mov r7,#0x62
            ctx.R7 = 0x94; // mov r7,#0x94
            ctx.R7 = 0xf4; // mov r7,#0xf4
            ctx.R0 = ctx.R0 + 0x4e; // add r0,r0,#0x4e
            ctx.R0 = ctx.R0 + 0x7c; // add r0,r0,#0x7c
            ctx.R0 = ctx.R0 + 0xf8; // add r0,r0,#0xf8
            ctx.R1 = ctx.R1 + 0x46; // add r1,r1,#0x46
            ctx.R1 = ctx.R1 + 0x7a; // add r1,r1,#0x7a
            ctx.R1 = ctx.R1 + 0xa8; // add r1,r1,#0xa8
            ctx.R1 = ctx.R1 + 0xd8; // add r1,r1,#0xd8
            ctx.R2 = ctx.R2 + 0x2e; // add r2,r2,#0x2e
            ctx.R2 = ctx.R2 + 0x54; // add r2,r2,#0x54
            ctx.R2 = ctx.R2 + 0xa4; // add r2,r2,#0xa4
            ctx.R2 = ctx.R2 + 0xce; // add r2,r2,#0xce
            ctx.R2 = ctx.R2 + 0xf2; // add r2,r2,#0xf2
            ctx.R3 = ctx.R3 + 0x20; // add r3,r3,#0x20
            ctx.R3 = ctx.R3 + 0x4c; // add r3,r3,#0x4c
            ctx.R3 = ctx.R3 + 0x6a; // add r3,r3,#0x6a
            ctx.R3 = ctx.R3 + 0x8e; // add r3,r3,#0x8e
            ctx.R3 = ctx.R3 + 0xcc; // add r3,r3,#0xcc
            ctx.R4 = ctx.R4 + 0xa; // add r4,r4,#0xa
            ctx.R4 = ctx.R4 + 0xfa; // add r4,r4,#0xfa
            // These constant additions and subtractions wrap silently in uint, matching 32-bit
            // registers. R5, for one, reaches 0x1BC after this add. After its six subtractions
            // below, totalling 0x378, it ends as 0xFFFFFE44.
            ctx.R5 = ctx.R5 + 0xee; // add r5,r5,#0xee
            ctx.R6 = ctx.R6 + 0xde; // add r6,r6,#0xde
            ctx.R7 = ctx.R7 + 0xc2; // add r7,r7,#0xc2
            ctx.R0 = ctx.R0 - 0x7c; // sub r0,r0,#0x7c
            ctx.R1 = ctx.R1 - 0x14; // sub r1,r1,#0x14
            ctx.R1 = ctx.R1 - 0x8a; // sub r1,r1,#0x8a
            ctx.R1 = ctx.R1 - 0xec; // sub r1,r1,#0xec
            ctx.R2 = ctx.R2 - 0x44; // sub r2,r2,#0x44
            ctx.R2 = ctx.R2 - 0x78; // sub r2,r2,#0x78
            ctx.R3 = ctx.R3 - 0xa2; // sub r3,r3,#0xa2
            ctx.R3 = ctx.R3 - 0xf4; // sub r3,r3,#0xf4
            ctx.R4 = ctx.R4 - 0x3a; // sub r4,r4,#0x3a
            ctx.R4 = ctx.R4 - 0x86; // sub r4,r4,#0x86
            ctx.R4 = ctx.R4 - 0xb8; // sub r4,r4,#0xb8
            ctx.R4 = ctx.R4 - 0xe4; // sub r4,r4,#0xe4
            ctx.R5 = ctx.R5 - 0x2c; // sub r5,r5,#0x2c
            ctx.R5 = ctx.R5 - 0x4c; // sub r5,r5,#0x4c
            ctx.R5 = ctx.R5 - 0x78; // sub r5,r5,#0x78
            ctx.R5 = ctx.R5 - 0x9c; // sub r5,r5,#0x9c
            ctx.R5 = ctx.R5 - 0xf6; // sub r5,r5,#0xf6
            ctx.R6 = ctx.R6 - 0x28; // sub r6,r6,#0x28
            ctx.R5 = ctx.R5 - 0xf6; // sub r5,r5,#0xf6
            ctx.R6 = ctx.R6 - 0x66; // sub r6,r6,#0x66
            ctx.R6 = ctx.R6 - 0xb4; // sub r6,r6,#0xb4
            ctx.R6 = ctx.R6 - 0xe2; // sub r6,r6,#0xe2
            ctx.R7 = ctx.R7 - 0x30; // sub r7,r7,#0x30
            ctx.R7 = ctx.R7 - 0x62; // sub r7,r7,#0x62
            ctx.R7 = ctx.R7 - 0x86; // sub r7,r7,#0x86
            ctx.R7 = ctx.R7 - 0xaa; // sub r7,r7,#0xaa
            // This is SUBS. ARM's carry is the inverse of a borrow: it is set when the first
            // operand is not below the second. Given the constants loaded above, R7 is 0xFFFFFFF4
            // on arrival (0xF4 + 0xC2 - 0x30 - 0x62 - 0x86 - 0xAA), so C is true and R7 becomes
            // 0xFFFFFF1C.
            uint RecompSubs1 = ctx.R7;
            uint RecompSubs2 = 0xd8;
            uint RecompSubs3 = RecompSubs1 - RecompSubs2;
            ctx.C = RecompSubs1 >= RecompSubs2;
            ctx.R7 = RecompSubs3;
            ctx.R2 = ctx.R2 & ctx.R1; // and r2,r2,r1
            ctx.R0 = ctx.R0 & ctx.R5; // and r0,r0,r5
            ctx.R0 = ctx.R0 & ctx.R6; // and r0,r0,r6
            ctx.R6 = ctx.R6 ^ ctx.R1; // eor r6,r6,r1
            ctx.R6 = ctx.R6 ^ ctx.R7; // eor r6,r6,r7
            // Register-amount shifts go through Shifter because ARM takes the amount from the low
            // byte, 0 to 255, while C#'s << masks its count to 5 bits. For example, x << 32 gives
            // x in C#, but ARM LSL by 32 gives 0. The carry is computed from the unshifted R4, so
            // the result is held in a temporary until both calls are done. R3 is 0x166 here, so
            // the amount is 0x66, or 102; above 32, ARM gives 0 with a clear carry.
            uint RecompShift4 = Shifter.LSL(ctx.R4, ctx.R3 & 0xff);
            // The old C goes in because ARM leaves the carry unchanged when the shift amount is
            // zero.
            ctx.C = Shifter.LSLCarry(ctx.R4, ctx.R3 & 0xff, ctx.C);
            ctx.R4 = RecompShift4;
            // This follows the same pattern for LSR, again by 102. Past 32, ARM gives 0 and a
            // clear carry.
            uint RecompShift5 = Shifter.LSR(ctx.R6, ctx.R3 & 0xff);
            ctx.C = Shifter.LSRCarry(ctx.R6, ctx.R3 & 0xff, ctx.C);
            ctx.R6 = RecompShift5;
            // R0 is 0x200 at this point. It starts as 0x228 (0xE2 + 0x4E + 0x7C + 0xF8 - 0x7C) and
            // is then ANDed with 0xFFFFFE44 and 0xFFFFFF9C. So R0 & 0xff is 0, and ARM's rule for
            // a zero register shift keeps both R6 and C as they were.
            uint RecompShift6 = Shifter.ASR(ctx.R6, ctx.R0 & 0xff);
            ctx.C = Shifter.ASRCarry(ctx.R6, ctx.R0 & 0xff, ctx.C);
            ctx.R6 = RecompShift6;
            // R3 is still 0x166 here, so the amount is again 102. Past 32, ARM fills the result
            // with the sign bit and takes the carry from it.
            uint RecompShift7 = Shifter.ASR(ctx.R6, ctx.R3 & 0xff);
            ctx.C = Shifter.ASRCarry(ctx.R6, ctx.R3 & 0xff, ctx.C);
            ctx.R6 = RecompShift7;
            // This is ADCS. The sum is redone in 64 bits so that a carry out of bit 31 shows as a
            // value above 0xFFFFFFFF. For example, 0xFFFFFFFF + 0 + 1 wraps R4 to 0 and sets C.
            // The carry in is the one left by the last ASR.
            uint RecompAdds8 = ctx.R4;
            uint RecompAdds9 = ctx.R1;
            uint RecompAdds10 = (uint)(ctx.C ? 1 : 0);
            uint RecompAdds11 = RecompAdds8 + RecompAdds9 + RecompAdds10;
            ctx.C = (ulong)RecompAdds8 + (ulong)RecompAdds9 + RecompAdds10 > 0xffffffff;
            ctx.R4 = RecompAdds11;
            // Unlike the shifts above, this rotate by the low byte of R6 itself updates no flag.
            ctx.R6 = Shifter.ROR(ctx.R6, ctx.R6 & 0xff);
            ctx.R0 = 0x0 - ctx.R3; // rsbs r0,r3,#0x0
            ctx.R4 = ctx.R4 | ctx.R0; // orr r4,r4,r0
            ctx.R10 = ctx.R10 + ctx.R1; // add r10,r10,r1
            ctx.R8 = ctx.R8 + ctx.R8; // adds r8,r8,r8
            // CMP R12, R4 sets the flags from R12 - R4 without keeping the result. V is set when
            // the operands differ in sign and the result's sign differs from R12. For example,
            // 0x80000000 - 1 gives 0x7FFFFFFF with V set, N clear and C set.
            uint RecompCmp12 = ctx.R12;
            uint RecompCmp13 = ctx.R4;
            uint RecompCmp14 = RecompCmp12 - RecompCmp13;
            ctx.N = (int)RecompCmp14 < 0;
            ctx.Z = (int)RecompCmp14 == 0;
            ctx.C = RecompCmp12 >= RecompCmp13;
            ctx.V = (int)((RecompCmp12 ^ RecompCmp13) & (RecompCmp12 ^ RecompCmp14)) < 0;
            // The jump cost is charged on every exit, the return path included. Bit 0 of the
            // target is passed as the Thumb flag.
            uint tmp15 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp15, (tmp15 & 1) != 0);
            // Only bit 0 differs between a Thumb and an ARM address, so both sides are compared
            // with it cleared. A target equal to the caller's return address skips the indirect
            // jump and falls straight to the return below.
            if ((tmp15 & ~1u) != returnAddress)
            {
                // Unsigned subtraction turns this into one range test. Targets from 0x20E67F4 up
                // to, but not including, 0x20E67F4 + 1160 = 0x20E6C7C pass it; that is the body of
                // this routine after its first instruction. A target below 0x20E67F4 wraps to a
                // huge value and fails the test, so it goes on to IndirectJump.
                if ((tmp15 & ~1u) - 0x20E67F4 < 1160)
                {
                    // The routine runs as one straight block, so a jump into its middle cannot be
                    // resumed here and is raised as an error. 0x20E6C7A is the address of the last
                    // instruction, 0x20E67F2 + 0x486.
                    throw JumpError("FUN_020E67F2", 0x20E6C7Au, tmp15);
                }
                // R14 is read before IndirectJump, so TailJump gets the value it had at this point
                // whatever the jump does to ctx.R14.
                uint tmp16 = ctx.R14;
                IndirectJump(ctx, tmp15);
                TailJump(ctx, tmp16, returnAddress);
            }

            // This runs on both paths: after a plain return and after TailJump comes back. The
            // mask 0xFFFFFFDF clears CPSR bit 5, the Thumb state bit. Bit 0 of R14 is then moved
            // into that bit, so the state resumed matches the return address. R14 = 0x02001235
            // sets Thumb, and 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF); // adds pc,lr,#0x1
        }

    }
}
